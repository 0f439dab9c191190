/*
 * Computes the complex frequency response of a block diagram on a grid of 257 frequencies and
 * reduces the diagram to a single response from a chosen input block to a chosen output block.
 * glied fills the scratch slot 0 of pfrequenzgang with one block's response. loesung stores each
 * block's input terms as slot numbers in the gl equation rows, removes self-loops with p_rueck,
 * and substitutes rows into each other with einsetz in queue order, starting from the input block.
 * Slots 1 to 150 are handed out by p_such and released by setting them to null, so the helpers
 * pass slot numbers rather than objects. The result ends in slot 0 as dB and degrees; when slots
 * 10 and 5 are empty, they receive copies taken before and after that conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Every method reads and writes the shared slot table pfrequenzgang and the rows gl, so the
    /// results depend on the order of calls.
    /// </summary>
    public class regalt
    {
        /// <summary>
        /// One equation row per block number from 0 to 80. gl[b].zeile[i] holds the slot number of
        /// the response from signal i to block b's output, and 0 means no term. This works because
        /// p_such never hands out slot 0.
        /// </summary>
        private Gleichung[] gl = new Gleichung[81];

        /// <summary>
        /// As a struct, the row array stays null until init runs, so loesung calls init right after
        /// creating each row.
        /// </summary>
        private struct Gleichung
        {
            public int[] zeile;
            public void init()
            {
                zeile = new int[81];
            }
        }

        /// <summary>
        /// Slot 0 is the working buffer that glied replaces. Slots 1 to 150 are allocated by p_such
        /// and released by assigning null. Each slot holds 257 points, one per entry of omega, as
        /// re/im pairs or, after MagnitudeAndPhase or polar1, as magnitude/phase pairs.
        /// </summary>
        private Frequenzgang[ ] pfrequenzgang = new Frequenzgang[151];
        /// <summary>
        /// Queue of block numbers for the substitution pass in loesung, filled from index 1; tu is
        /// the read position and wrtzhl the next write position.
        /// </summary>
        private int[] warte = new int[71];
        List<int> baumr = new List<int>();
        private bool _abtast = false;

        /// <summary>
        /// Backing array, refilled on every read of omega.
        /// </summary>
        private double[] _omega = new double[257];

        public List<int> Baumr
        {
            get { return baumr; }
            set { baumr = value; }
        }
         
        /// <summary>
        /// Multiplying a natural-log magnitude by l10 gives dB in MagnitudeAndPhase, so a magnitude
        /// of 10 becomes 20 dB; glied divides by it before Math.Exp to go back.
        /// </summary>
        private const double l10 = 8.68588963806504;
        /// <summary>
        /// Constant ratio between neighbouring grid frequencies in omega.
        /// </summary>
        private const double dom = 1.03912230383517;

        public double[] omega
        {
            // Rebuilds the whole grid from drawArea.omega on every read, so a change to
            // drawArea.omega, as glied makes for blocks 21 and 22, shows up at the next read.
            // Index 1 is drawArea.omega, index 0 a tenth of it, and each later index is the
            // previous one times dom; drawArea.omega = 1 gives 0.1, 1, 1.0391 and so on. drawArea
            // must be set before the first read.
            get 
            {
                _omega[1]=drawArea.omega;
                _omega[0]=0.1*_omega[1];
                for(int i = 2; i< 257;i++)
                {
                    _omega[i]=_omega[i-1] * dom;
                }
                return _omega; 
            }   
         }

        public Frequenzgang[] Pfrequenzgang
        {
            get { return pfrequenzgang;  }
            set { pfrequenzgang = value; }
        }
        /// <summary>
        /// Supplies the base frequency, the block list and the numbers of the input and output
        /// blocks.
        /// </summary>
        public DrawArea drawArea
        {
            get;
            set;
        }
        /// <summary>
        /// loesung reads the sampling block's a_t and the negat sign flag from here.
        /// </summary>
        public ReglerAuslegung regAuslegung
        {
            get;
            set;
        }
        /// <summary>
        /// When true, loesung multiplies the result by the response of a Totzeit block with half
        /// the sampling time.
        /// </summary>
        public bool abtast
        {
            get { return _abtast;}
            set { _abtast = value;}
        }

        /// <summary>
        /// Writes one block's response into a fresh slot 0 at all 257 grid points. blo.gli selects
        /// the formula, and ome is the grid frequency times the block's time constant. Blocks 21
        /// and 22 first set up their own grid or helper data. Block 21 also leaves a polar copy of
        /// its data in a slot that stays allocated.
        /// </summary>
        public void glied(Block blo)
        {

            double ome, si, co, u;
            double pf = 0;
            double nf = 0;
            double phik = 0;
            double fk = 0;
            int ii = 0;
            int j = 0;
            double gew = 0;
            double dif = 0;
            // Alternative frequency grid for block 22 when Init is set; it stays all zero
            // otherwise.
            double[] inc = new double[257];

            // Its values only feed the tiny imaginary or real parts set below.
            Random rnd = new Random();

            // A fresh object, so a response stored earlier by reference, as MultiGraph does, is
            // not written over by the loop.
            pfrequenzgang[0] = new Frequenzgang();  //generell

            #region Sprungantwort und Ortskurve
            if(blo.gli == 21)    //Sprungantwort
            {
                Sprungantwort_Block blok = (Sprungantwort_Block) blo;    //Ortskurve oder Sprungantwort
                blok.Phizus = 0;
                blok.Phigr = 0;
                // Slot for the polar form of the block's data. The interpolation in case 21 reads
                // it, and it stays allocated after glied returns.
                blok.Poi = p_such();
                // Slot 0 briefly refers to the block's Freq object because polar1 reads from slot
                // 0. It is replaced by a fresh object afterwards so the frequency loop does not
                // write into Freq.
                pfrequenzgang[0] = blok.Freq;
                pfrequenzgang[blok.Poi] = new Frequenzgang();
                pfrequenzgang[blok.Poi] = polar1(pfrequenzgang, blok.Poi);
                // Moves the grid base to π/(10·t): with t = 1, omega[1] ≈ 0.314 and omega[0] ≈
                // 0.0314.
                drawArea.omega = ( System.Math.PI / 10.0 / blok.t);

                pfrequenzgang[0] = new Frequenzgang();
            }

            if(blo.gli == 22)    //Frequenzgang
            {
                Frequenzgang_Block freqBlock = (Frequenzgang_Block)blo;
                if (!freqBlock.Init)
                {
                    // Same grid base as block 21 when no Init data is used.
                    drawArea.omega = (Math.PI / 10 / freqBlock.t);
                }            
                else
                {
                    // Grid of odd multiples of π/t, inc[ii] = (2·ii − 1)·π/t, so t = 1 gives 3.14,
                    // 9.42, 15.71 and so on; inc[0] is a thousandth of inc[1].
                    inc[1] = (Math.PI / freqBlock.t);
                    gew = 2 * Math.PI/ freqBlock.t;

                    for (ii = 2; ii <= 256; ii++) inc[ii] = inc[ii - 1] + gew;
                    inc[0] = 0.001 * inc[1];
                }
            }
            #endregion

            for (ii = 0; ii < 257; ii ++)           //Schleife über die omegas
            {
                // Normalized frequency ω·t, used by most formulas; gli 4 with art 10 uses t2 as
                // the time constant instead.
                ome = blo.t * omega[ii];
                if ((blo.gli == 4) && (blo.art == 10)) ome = blo.t2 * omega[ii];

                switch (blo.gli)              //für blöcke mit besonderem Frequenzgang
                {
                    // Gain k. For art 15 the value is multiplied by cos(x) − j·sin(x) with x =
                    // ω·a_t/2, a unit-magnitude phase lag of x radians; cases 6, 15 and 16 apply
                    // the same rotation.
                    case 1:
                        {
                            pfrequenzgang[0].frequenzgang[ii].re = blo.k;
                            // Next() is a nonnegative int, so this imaginary part lies between 0
                            // and about 2.1e-41.
                            pfrequenzgang[0].frequenzgang[ii].im = rnd.Next() * 1e-50;
                            if (blo.art == 15)
                            {
                                abtastRegler_Block abtblock = (abtastRegler_Block)blo;
                                pf = (omega[ii] * abtblock.a_t / 2.0);
                                co = Math.Cos(pf);
                                pf = -Math.Sin(pf);

                                // si holds the new real part, so the next statement still reads
                                // the old one.
                                si = pfrequenzgang[0].frequenzgang[ii].re * co - pfrequenzgang[0].frequenzgang[ii].im * pf;
                                pfrequenzgang[0].frequenzgang[ii].im = pfrequenzgang[0].frequenzgang[ii].im * co + pfrequenzgang[0].frequenzgang[ii].re * pf;
                                pfrequenzgang[0].frequenzgang[ii].re = si;
                              
                            }
                            


                            break;

                        }
                    case 2:
                        {
                            // k/(jω): purely imaginary −k/ω apart from the tiny random real part.
                            pfrequenzgang[0].frequenzgang[ii].re = rnd.Next() * 1e-50;
                            pfrequenzgang[0].frequenzgang[ii].im = -blo.k / omega[ii];
                            break;
                        }
                    case 3:
                        {
                            // jkω, growing linearly with frequency.
                            pfrequenzgang[0].frequenzgang[ii].re = rnd.Next() * 1e-50;
                            pfrequenzgang[0].frequenzgang[ii].im = blo.k * omega[ii];
                            break;
                        }
                    case 4:
                        {
                            // k/(1 + j·ome); with ome = 1 this gives k/2 − j·k/2.
                            si = 1 + ome * ome;

                            pfrequenzgang[0].frequenzgang[ii].re = blo.k / si;
                            pfrequenzgang[0].frequenzgang[ii].im = -blo.k * ome / si;

                            break;
                        }
                    case 5:
                        {
                            // k·j·ome/(1 + j·ome); with ome = 1 this gives k/2 + j·k/2.
                            si = 1 + ome * ome;

                            pfrequenzgang[0].frequenzgang[ii].re = blo.k * ome * ome / si;
                            pfrequenzgang[0].frequenzgang[ii].im = blo.k * ome / si;
                            break;
                        }
                    case 6:
                        {
                            // k·(1 + 1/(j·ome)), which needs a nonzero ome; for art 15 the
                            // half-sample rotation follows.
                            pfrequenzgang[0].frequenzgang[ii].re = blo.k;
                            pfrequenzgang[0].frequenzgang[ii].im = -blo.k / ome;
                            if (blo.art == 15)
                            {
                                abtastRegler_Block abtblock = (abtastRegler_Block)blo;
                                pf = (omega[ii] * abtblock.a_t / 2.0);
                                co = Math.Cos(pf);
                                pf = -Math.Sin(pf);

                                si = pfrequenzgang[0].frequenzgang[ii].re * co - pfrequenzgang[0].frequenzgang[ii].im * pf;
                                pfrequenzgang[0].frequenzgang[ii].im = pfrequenzgang[0].frequenzgang[ii].im * co + pfrequenzgang[0].frequenzgang[ii].re * pf;
                                pfrequenzgang[0].frequenzgang[ii].re = si;

                            }
                            break;
                        }
                    case 7:
                        {
                            // k·(1 + j·ome).
                            pfrequenzgang[0].frequenzgang[ii].re = blo.k;
                            pfrequenzgang[0].frequenzgang[ii].im = blo.k * ome;
                            break;
                        }
                    case 8:
                        {
                            // k/(1 − ome² + j·2·d·ome), expanded with the conjugate, so co is the
                            // squared magnitude of the denominator. At ome = 1 the real part
                            // vanishes and the result is −j·k/(2d).
                            si = 1 - ome * ome;
                            co = si * si + 4 * blo.d * blo.d * ome * ome;

                            pfrequenzgang[0].frequenzgang[ii].re = blo.k * si / co;
                            pfrequenzgang[0].frequenzgang[ii].im = -blo.k * 2 * blo.d * ome / co;
                            break;
                        }
                    case 9:
                        {
                            // k·e^(−j·ome): a phase lag of ome radians, with magnitude k at every
                            // frequency.
                            pfrequenzgang[0].frequenzgang[ii].re = blo.k * Math.Cos(ome);
                            pfrequenzgang[0].frequenzgang[ii].im = -blo.k * Math.Sin(ome);
                            break;
                        }
                    case 12:
                    case 20:                         //Summationsglieder
                        {
                            // Constant real gain k·t at every frequency.
                            pfrequenzgang[0].frequenzgang[ii].re = blo.k * blo.t;
                            pfrequenzgang[0].frequenzgang[ii].im = 0;
                            break;
                        }

                    case 11:
                        {
                            // Uses the slope d that loesung derives from t. For fu 1 to 3 it is
                            // scaled by k; for fu 4 and 5, k is already inside d.
                            if(blo.fu <= 3)
                                { pfrequenzgang[0].frequenzgang[ii].re = blo.k * blo.d; }
                            else
                                { pfrequenzgang[0].frequenzgang[ii].re = blo.d; }

                            pfrequenzgang[0].frequenzgang[ii].im = rnd.Next() * 1e-30;
                            break;
                        }

                    case 14:
                        {
                            // Closed form with the shared denominator co, where ome = ω·t and si =
                            // ω·t2. d and k both appear as divisors, so neither may be zero.
                            si = omega[ii] * blo.t2;
                            co = ome * (1 + si * si / (blo.d * blo.d)) / blo.k;
                            pfrequenzgang[0].frequenzgang[ii].re = (ome + si + si / blo.d * (ome * si - 1)) / co;
                            pfrequenzgang[0].frequenzgang[ii].im = (ome * si - 1 - (ome + si) * si / blo.d) / co;
                            break;
                        }


                    case 15:
                    case 16:
                        // k·(1 + 1/(j·ome) + j·ω·t2): real part k, then the half-sample rotation
                        // for art 15.
                        pfrequenzgang[0].frequenzgang[ii].re = blo.k;
                        pfrequenzgang[0].frequenzgang[ii].im = -blo.k / ome + blo.k * blo.t2 * omega[ii];
                        if (blo.art == 15)
                        {
                            abtastRegler_Block abtblock = (abtastRegler_Block)blo;
                            pf = (omega[ii] * abtblock.a_t / 2.0);
                            co = Math.Cos(pf);
                            pf = -Math.Sin(pf);

                            si = pfrequenzgang[0].frequenzgang[ii].re * co - pfrequenzgang[0].frequenzgang[ii].im * pf;
                            pfrequenzgang[0].frequenzgang[ii].im = pfrequenzgang[0].frequenzgang[ii].im * co + pfrequenzgang[0].frequenzgang[ii].re * pf;
                            pfrequenzgang[0].frequenzgang[ii].re = si;

                        }

                        break;


                    // Rational function with numerator coefficients a (degree nz) and denominator
                    // coefficients b (degree nn), evaluated at s = jω; xe_ covers powers up to the
                    // larger degree.
                    case 17:
            					    //Polynom_Block
                        Polynom_Block blok = (Polynom_Block)blo;
                        int nmax;

					    if (blok.nz > blok.nn)
					    {
						    nmax = blok.nz;
					    } 
                        else
					    {
						    nmax = blok.nn;
                        }
					    blok.xe_[0]=1;

					    // xe_[j] is the real factor of (jω)^j, with the j dropped for odd powers.
					    // Negating at each even j makes the sign change every two powers: ω = 2
					    // gives 1, 2, −4, −8, 16.
					    for (j = 1; j <= nmax; j++)
					    {
						    blok.xe_[j] = blok.xe_[j - 1] * omega[ii];
						    if ((j / 2.0) == Math.Truncate((double)j / 2.0))
						    {
							    blok.xe_[j] = -blok.xe_[j];
                            }
                        }
					    // si and gew collect the real and imaginary parts of the numerator (even
					    // and odd powers); dif and co do the same for the denominator.
					    si = 0;
                        gew = 0;
                        dif = 0;
					    co = 0;

					    for(j = 0;j<=blok.nz;j++)
					    {
						    if ((j / 2.0) == Math.Truncate((double)j / 2.0))
						    {
							    si += blok.a[j] * blok.xe_[j];
                            } 
                            else
						    {
                                gew += blok.a[j] * blok.xe_[j];
                            }
					    }

                        for(j = 0;j<=blok.nn;j++)
					    {
						    if ((j / 2.0) == Math.Truncate((double)j / 2.0))
						    {
                                dif += blok.b[j] * blok.xe_[j];
						    } 
                            else
						    {
							    co += blok.b[j] * blok.xe_[j];
                            }
					    }
					    // Complex division (si + j·gew)/(dif + j·co) via the conjugate; u is zero
					    // only when the denominator vanishes at this ω.
					    u = co * co + dif * dif;
					    pfrequenzgang[0].frequenzgang[ii].re = (si * dif + gew * co) / u;
					    pfrequenzgang[0].frequenzgang[ii].im = (gew * dif - si * co) / u;
					    break;

				    // Unity gain at every frequency.
				    case 19:	//Eins-Block

                        pfrequenzgang[0].frequenzgang[ii].re=1;
                        pfrequenzgang[0].frequenzgang[ii].im=0;
                        break;

                    case 21:
                        
                        // Interpolates measured samples FreqCom[1..Ogr], where sample j belongs to
                        // ω = (2j − 1)·π/t. co equals j exactly there: t = 1 and ω = 3π give si =
                        // 3 and co = 2.
                        Sprungantwort_Block bloc = (Sprungantwort_Block)blo;

                        si = omega[ii] * bloc.t/Math.PI;
                        co = (si+1)/2.0;

                        // Inside the sample range, j = floor(co) and co − j is the weight of
                        // sample j + 1; co < Ogr keeps j + 1 at most Ogr.
                        if((co>=1) && (co < bloc.Ogr))
                        {                            
                            j = Convert.ToInt16(Math.Truncate(co));

                            if(bloc.Igl)
					        {
                                // Interpolates linearly in value times (2j − 1), a factor
                                // proportional to the sample's frequency, then divides by the same
                                // factor at co. For co = 1.5 this gives (0.5·F1 + 1.5·F2)/2.
                                pfrequenzgang[0].frequenzgang[ii].re =
                                (bloc.FreqCom[j].re * (2 * j - 1) + (bloc.FreqCom[j + 1].re * (2 * j + 1) - bloc.FreqCom[j].re * (2 * j - 1)) * (co - j)) / (2 * co - 1);
                                
                                pfrequenzgang[0].frequenzgang[ii].im =
                                (bloc.FreqCom[j].im * (2 * j - 1) + (bloc.FreqCom[j + 1].im * (2 * j + 1) - bloc.FreqCom[j].im * (2 * j - 1)) * (co - j)) / (2 * co - 1);

                                // Phigr tracks a continuous phase across the loop: the new angle
                                // plus the running offset Phizus.
                                bloc.Phialt = bloc.Phigr;
                                u = Math.Sqrt(pfrequenzgang[0].frequenzgang[ii].re * pfrequenzgang[0].frequenzgang[ii].re + pfrequenzgang[0].frequenzgang[ii].im * pfrequenzgang[0].frequenzgang[ii].im) + pfrequenzgang[0].frequenzgang[ii].re;
                                if (Math.Abs(u) > 1e-30)
                                {
                                    // 2·atan(im/(|z| + re)) equals the argument of z. When |z| +
                                    // re is near zero, z lies on the negative real axis or is
                                    // zero, and −π is used instead.
                                    phik = (2 * Math.Atan(pfrequenzgang[0].frequenzgang[ii].im / u));
                                }
                                else
                                    phik = -Math.PI;

                                bloc.Phigr = phik + bloc.Phizus;

                                // A jump of more than 2 rad upward from a negative phase means the
                                // angle wrapped past −π. 2π is taken off this value and, through
                                // Phizus, off all later ones.
                                if (bloc.Phialt < 0)
                                {
                                    if ((bloc.Phigr - bloc.Phialt) > 2)
                                    {
                                        bloc.Phigr = bloc.Phigr - 2 * Math.PI;
                                        bloc.Phizus = bloc.Phizus - 2 * Math.PI;
                                    }
                                }
                          }
                          else
                          {
                            // Interpolates in polar form from the Poi slot, where re is magnitude
                            // and im is phase in radians. A sign change between neighbours is
                            // treated as a wrap, and one phase is shifted by 2π before the linear
                            // step.
                            phik = pfrequenzgang[bloc.Poi].frequenzgang[j + 1].im;
                            gew = pfrequenzgang[bloc.Poi].frequenzgang[j].im;

                            if ((gew < 0) && (phik > 0)) phik -= 2 * Math.PI;
                            if ((gew > 0) && (phik < 0)) gew -= 2 * Math.PI;

                            gew += (phik - gew) * (co - j);

                            // Magnitude is interpolated geometrically as m_j·(m_{j+1}/m_j)^(co −
                            // j), so 4 and 1 at weight 0.5 give 2; both magnitudes must be
                            // positive for the logarithm.
                            dif = Math.Log(pfrequenzgang[bloc.Poi].frequenzgang[j + 1].re / pfrequenzgang[bloc.Poi].frequenzgang[j].re);
                            dif = pfrequenzgang[bloc.Poi].frequenzgang[j].re * Math.Exp(dif * (co - j));

                            pfrequenzgang[0].frequenzgang[ii].re = dif * Math.Cos(gew);
                            pfrequenzgang[0].frequenzgang[ii].im = dif * Math.Sin(gew);

                            bloc.Phialt = bloc.Phigr;

                            // A near-zero magnitude gets phase −π for the tracking below.
                            if (dif < 1e-30)
                                { phik = -Math.PI; }
                            else
                                { phik = gew; };

                            bloc.Phigr = phik + bloc.Phizus;

                            if (bloc.Phialt < 0)
                            {
                                if ((bloc.Phigr - bloc.Phialt) > 2)
                                {
                                    bloc.Phigr = bloc.Phigr - 2 * Math.PI;
                                    bloc.Phizus = bloc.Phizus - 2 * Math.PI;
                                }
                            }

                          }
                        }
                    else
                        {
                            if (si < 1.0)
                            {
					            if (bloc.Igl)
					            {
                                    pfrequenzgang[0].frequenzgang[ii].re = bloc.FreqCom[1].re;
                                    pfrequenzgang[0].frequenzgang[ii].im =-Math.Sqrt(bloc.FreqCom[1].re * 
                                      bloc.FreqCom[1].re + bloc.FreqCom[1].im * bloc.FreqCom[1].im - pfrequenzgang[0].frequenzgang[ii].re * pfrequenzgang[0].frequenzgang[ii].re) / si;
                                }

                                // Below the first sample (ω < π/t), the imaginary part of
                                // FreqCom[1] is scaled by si, which rises towards 1. The real part
                                // is chosen to keep the magnitude |FreqCom[1]|, so F1 = 3 + 4j at
                                // si = 0.5 gives about 4.58 + 2j.
                                pfrequenzgang[0].frequenzgang[ii].im= bloc.FreqCom[1].im * si;
                                pfrequenzgang[0].frequenzgang[ii].re=Math.Sqrt(bloc.FreqCom[1].re * bloc.FreqCom[1].re + bloc.FreqCom[1].im * bloc.FreqCom[1].im - 
                                                pfrequenzgang[0].frequenzgang[ii].im * pfrequenzgang[0].frequenzgang[ii].im);
                        }
                        else
                        {
                            // At or beyond the last sample, the last sample is held when Init is
                            // not set.
                            if(!bloc.Init)																			
						    {
                               pfrequenzgang[0].frequenzgang[ii].re=bloc.FreqCom[bloc.Ogr].re;
                               pfrequenzgang[0].frequenzgang[ii].im=bloc.FreqCom[bloc.Ogr].im;
                            }
                            else																			
						    {
                                // With Init, the phase moves from Phigr at co = Ogr toward fk·π/40
                                // − nf·ω as (Ogr/co)² shrinks. The log magnitude starts from
                                // ln|FreqCom[Ogr]| and changes by fk/20 per unit of ln ω above
                                // (2·Ogr − 1)·π/t. Phigr comes from earlier, lower grid points,
                                // and _omega[ii] is current because omega was read earlier in this
                                // pass.
                                gew = fk / 40.0 * Math.PI - (fk / 40.0 * Math.PI - nf * omega[ii] - bloc.Phigr) / (co * co / (bloc.Ogr * bloc.Ogr)) - nf * omega[ii];
                                dif=0.5* Math.Log(bloc.FreqCom[bloc.Ogr].re * bloc.FreqCom[bloc.Ogr].re + bloc.FreqCom[bloc.Ogr].im * bloc.FreqCom[bloc.Ogr].im) 
                                - (Math.Log((2 * bloc.Ogr - 1.0) * Math.PI / bloc.t) - Math.Log(_omega[ii])) * fk / 20.0;
                                dif = Math.Exp(dif);
                                pfrequenzgang[0].frequenzgang[ii].re = dif * Math.Cos(gew);
                                pfrequenzgang[0].frequenzgang[ii].im = dif * Math.Sin(gew);
                            }
                        }
                        }
                        break;

                    case 22:
                        {
                            // Tabulated response: FreqCom holds dB in re and degrees in im at the
                            // frequencies Omegab, with Ogr the last index used.
                            Frequenzgang_Block block = (Frequenzgang_Block)blo;    //Ortskurve oder Sprungantwort
                            double om;

                            // inc replaces the grid only when Init is set and the Zeitfu values
                            // sum to at most 0.02.
                            if (!block.Init || (block.Zeitfu.Sum() > 0.02))
                            {
                                om = omega[ii];
                            }
                            else
                            {
                                om = inc[ii];
                                ome = blo.t * om;
                            }
                            if (ii == 0)
                            {
                                pf = 0.0;
                                pfrequenzgang[0].frequenzgang[ii].re = 1;
                                pfrequenzgang[0].frequenzgang[ii].im = 0;
                            }
                            else
                            {
                                // Below Omegab[2], the magnitude follows a line of Anfst dB per
                                // decade through the second point. The phase runs linearly in ω
                                // from 90·Anfst/20 degrees at ω = 0 to FreqCom[2].im, so Anfst =
                                // −20 starts the phase at −90.
                                if (om < block.Omegab[2])
                                {
                                    ome = block.FreqCom[2].re + Math.Log(om / block.Omegab[2]) / Math.Log(10) * block.Anfst;
                                    pf = (block.FreqCom[2].im - 90.0 * block.Anfst / 20.0) * om / block.Omegab[2]
                                    + 90.0 * block.Anfst / 20.0;
                                }
                                if (block.Init)                                         //for bodediagram
                                {
                                    // Above the last point in Bode mode, the magnitude slope is d
                                    // dB per decade. The phase tends from FreqCom[Ogr].im toward
                                    // 90·d/20 degrees as (Omegab[Ogr]/ω)² falls, and a lag of (ω −
                                    // Omegab[Ogr])·t2 radians, converted to degrees, is
                                    // subtracted.
                                    if (om > block.Omegab[block.Ogr])
                                    {
                                        pf = block.FreqCom[block.Ogr].im;
                                        phik = 90 * block.d / 20;
                                        ome = block.FreqCom[block.Ogr].re + Math.Log(om / block.Omegab[block.Ogr]) /
                                        Math.Log(10) * block.d;
                                        pf = phik + (pf - phik) * (block.Omegab[block.Ogr] / om) * (block.Omegab[block.Ogr] / om) -
                                        180 / Math.PI * (om - block.Omegab[block.Ogr]) * block.t2;
                                    }
                                }
                                else
                                {
                                    // Above the last point in time mode, fixed values of 1 in dB
                                    // and 0 degrees are used.
                                    if (om > block.Omegab[block.Ogr])                //for zeitdarstellung
                                    {
                                        ome = 1;
                                        pf = 0;
                                    }
                                }
                                // Between the table ends, j stops at the first point with ω ≤
                                // Omegab[j] (capped at 255). dB and degrees are then interpolated
                                // linearly in log ω: Omegab values 10 and 100 with ω = 31.6 give a
                                // weight of about 0.5.
                                if ((om >= block.Omegab[2]) && (om < block.Omegab[block.Ogr]))
                                {
                                    j = 1;
                                    while ((j < 255) && (om > block.Omegab[j])) j++;
                                    ome = block.FreqCom[j - 1].re + (block.FreqCom[j].re - block.FreqCom[j - 1].re) * Math.Log(om / block.Omegab[j - 1]) / Math.Log(block.Omegab[j] / block.Omegab[j - 1]);
                                    pf = block.FreqCom[j - 1].im + (block.FreqCom[j].im - block.FreqCom[j - 1].im) * Math.Log(om / block.Omegab[j - 1]) / Math.Log(block.Omegab[j] / block.Omegab[j - 1]);
                                }
                            }

                            // ome holds dB here; dividing by l10 and taking the exponential gives
                            // the linear magnitude, so 20 dB becomes 10.
                            ome = Math.Exp(ome / l10);      //von dB-->N
                            pf = Math.PI * pf / 180.0; //von deg --> rad
                            // Adding 2π leaves cos and sin unchanged; it only makes the phase
                            // nonnegative.
                            while (pf < 0.0)
                            {
                                pf = pf + Math.PI + Math.PI;
                            }
                            pfrequenzgang[0].frequenzgang[ii].re = ome * Math.Cos(pf);
                            pfrequenzgang[0].frequenzgang[ii].im = ome * Math.Sin(pf);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Solves the diagram in passes: empty rows are created and slopes of art 11 blocks set,
        /// every block's input terms are computed, the blocks fed by the input block are queued,
        /// and rows are substituted along that queue until the output row refers only to the input.
        /// The result then lands in slot 0 and is converted to dB and degrees.
        /// </summary>
        public void loesung()
        {
            Block blk;
            int wrtzhl = 1;
            int tu = 1;
            bool ees;

            // Releases slots 1 to 150 from any earlier run; slot 0 is left to glied.
            for (int i = 1; i < 151; i++)
            {
                if (pfrequenzgang[i] != null)  { pfrequenzgang[i] = null; }
            }
      
            for(int ii = 0; ii <drawArea.BlocksList.Count ; ii++)      //Generieren von Gleichungen und bearbeiten von Divisionsblöcken --> parameter werden berechnet
            {
                blk = drawArea.BlocksList[ii];
                gl[blk.Number] = new Gleichung();
                gl[blk.Number].init();
                if (blk.art == 11)
                {
                    // A nonpositive t is set to 0 before the dialog.
                    if(blk.t <= 0)
                    {
                        blk.t = 0;
                    }

                    // The dialog title depends on the language MainForm.spr (0 or 1) and the
                    // function fu; other values keep a single space.
                    string spalt = " ";
                    switch (MainForm.spr)
                    {
                        case 0: 
                            {
                              switch(blk.fu)
                              {
                                  case 1:
                                  {
                                      spalt="Divisionsglied";
                                      break;
                                  }
                                  case 2:
                                  case 3:
                                  {
                                      spalt="Wurzelglied";
                                      break;
                                  }
                                  case 4:
                                  {
                                      spalt="sinus-Glied";
                                      break;
                                  }
                                  case 5:
                                  {
                                      spalt="cosinus-Glied";
                                      break;
                                  }
                              }
                              break;
                            }
                        case 1:
                            {
                                switch (blk.fu)
                                {
                                    case 1:
                                        {
                                            spalt = "division-block";
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            spalt = "root-block";
                                            break;
                                        }
                                    case 4:
                                        {
                                            spalt = "sinus-block";
                                            break;
                                        }
                                    case 5:
                                        {
                                            spalt = "cosinus-block";
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                    if(!blk.dd)
                    {

                        MathCustomBox box = new MathCustomBox(blk, spalt);
                        box.StartPosition = FormStartPosition.CenterParent;
                        box.ShowDialog(drawArea); 
                        box.Dispose();
                        // d is the derivative of the block's function at t. fu 1 gives −1/t² (t =
                        // 2 → −0.25, and −1e-15 near t = 0). fu 2 gives 0.5/√t (t = 4 → 0.25, and
                        // 0 for t ≤ 0). fu 3 uses |t|. fu 4 and 5 give the derivatives of sin(k·t)
                        // and cos(k·t).
                        switch(blk.fu)
                        {
                            case 1:
                            {
                                blk.d=Math.Abs(blk.t)>1E-15?-1/(blk.t*blk.t)      //Divisionsglied
		                        : -1E-15;
                                break;
                            }
                            case 2:
                            {
                                blk.d = (blk.t>0 )? 0.5/Math.Sqrt(blk.t)
		                        : 0;                             //Wurzelglied (positiver Operand)
                                break;
                            }
                            case 3:
                            {
                                blk.d = 0.5/Math.Sqrt(Math.Abs(blk.t));   //Wurzelglied (negativer Operand)
                                break;
                            }
                            case 4:
                            {
                                blk.d = blk.k*Math.Cos(blk.k*blk.t);      //sin-Glied
                                break;
                            }
                            case 5:
                            {
                                blk.d = -blk.k*Math.Sin(blk.k*blk.t);     //cos-Glied
                                break;
                            }
                        }
                        // A slope below 1e-50 in magnitude is raised to 1e-50 with a warning, so
                        // case 11 in glied never gets an exact zero from here.
                        if(Math.Abs(blk.d)<1E-50)
                        {
                            blk.d=1E-50;
                            System.Windows.Forms.MessageBox.Show(Text1.mystr(11, 54, MainForm.spr), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // While dd stays true, the dialog and the slope step are skipped on later
                        // runs.
                        blk.dd = true;
                    }
                }
            }
            for (int ii = 0; ii < drawArea.BlocksList.Count; ii++)      //Rechnen
            {
                blk =drawArea.BlocksList[ii];
                // Blocks of art 14, 15 or 16 take part only once dd is set. The input block is
                // skipped so that its row stays empty and it remains the signal the other rows
                // refer to.
                if ((blk.art != 14 || blk.dd) && (blk.art != 15 || blk.dd) && (blk.art != 16 || blk.dd) && !(blk.Number == drawArea.bodeeingang))
                {
                    // wart marks the block as still to be substituted.
                    blk.wart = true;
                    glied(blk);
                    // For art 18, the response from glied is replaced by the sampled polynomial
                    // form.
                    if (blk.art == 18) abtpol(blk);
                    // Each entry of e names an input block, negative for a subtracted input. A
                    // copy of slot 0, negated if needed, becomes that input's term. A second entry
                    // for the same input is added into the existing term and its slot freed. Slot
                    // w is filled before the next p_such, so each call returns a new slot.
                    for (int t = 0; t < blk.e.Count; t++)
                    {
                        int w = p_such();
                        pfrequenzgang[w] = new Frequenzgang();
                        if (blk.e[t] > 0)Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[w].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
                    else negative(w);
                    if (gl[blk.Number].zeile[(int)Math.Abs(blk.e[t])] == 0)
                            gl[blk.Number].zeile[(int)Math.Abs(blk.e[t])] = w;
                    else
                    {
                            p_sum(gl[blk.Number].zeile[(int)Math.Abs(blk.e[t])], w, false);
                            pfrequenzgang[w] = null;
                        }
                    }
                // A term on its own row means a feedback loop through the block itself; p_rueck
                // removes it.
                if (gl[blk.Number].zeile[blk.Number] > 0) p_rueck(blk.Number);
                }
            }
            // The queue starts with the waiting blocks whose rows refer to the input block.
            for (int ii = 0; ii < drawArea.BlocksList.Count; ii++)
            {
                blk = drawArea.BlocksList[ii];
                if ((blk.wart == true) && (gl[blk.Number].zeile[drawArea.bodeeingang] != 0))
                {
                    warte[wrtzhl] = blk.Number;
                    wrtzhl++;
                }
            }
            // Each queued block's row is substituted into every row that still uses it: rows of
            // blocks still waiting, and the output row. A block is queued only when it is neither
            // pending nor processed. Blocks are looked up at index Number − 1, so the list order
            // must match the numbering.
            while (tu < wrtzhl)
            {
                int wart = warte[tu];
                blk = drawArea.BlocksList[wart - 1];
                blk.wart = false;
                tu++;
                for (int ii = 0; ii < drawArea.BlocksList.Count; ii++)
                {
                    blk = drawArea.BlocksList[ii];
                    if ((blk.wart == true || blk.Number == drawArea.bodeausgang) && gl[blk.Number].zeile[wart] != 0)
                    {
                        einsetz(wart, blk.Number);
                        ees = false;
                        for (int i = tu; i <= wrtzhl - 1; i++)
                        {
                            if (warte[i] == blk.Number) ees = true;
                        }
                        if (blk.wart == false) ees = true;
                        if (ees == false)
                        {
                            warte[wrtzhl] = blk.Number;
                            wrtzhl++;
                        }
                    }
                }
                // Rows other than the output's are freed once substituted; the output row keeps
                // its term on the input, which is the result.
                if (wart != drawArea.bodeausgang)
                {
                    for (int ii = 0; ii < 81; ii++)
                    {
                        if (gl[wart].zeile[ii] != 0)
                        {
                            pfrequenzgang[gl[wart].zeile[ii]] = null;
                            gl[wart].zeile[ii] = 0;
                        }
                    }
                }
            }
            if (abtast)                   //wenn ABT-vorhanden - Halteglied_0 ^ G(z)
            {
                // A Totzeit block with gain 1 and half the sampling time a_t is computed into slot
                // 0 and multiplied by the overall response gl[output].zeile[input].
                Totzeit hg = new Totzeit();
                hg.k = 1;
                hg.t = 0.5 * regAuslegung.AbtBlock.a_t;
                glied(hg);
                p_mul(0, gl[drawArea.bodeausgang].zeile[drawArea.bodeeingang]);
            }
            else
            {
                // Slot 0 takes the result's array by reference. Freeing that slot below only nulls
                // the table entry, so the array stays with slot 0.
                pfrequenzgang[0].frequenzgang = pfrequenzgang[gl[drawArea.bodeausgang].zeile[drawArea.bodeeingang]].frequenzgang;
            }

            // Frees the remaining terms of the input and output rows; the input row is cleared
            // only for input numbers below 71.
            for (int ii = 0; ii < 81; ii++)
            {
                int uu;
                if (drawArea.bodeeingang < 71)
                {
                    uu = gl[drawArea.bodeeingang].zeile[ii];
                    if (uu != 0)
                    {
                        pfrequenzgang[uu] = null;
                        gl[drawArea.bodeeingang].zeile[ii] = 0;
                    }
                }
                uu = gl[drawArea.bodeausgang].zeile[ii];
                if (uu != 0)
                {
                    gl[drawArea.bodeausgang].zeile[ii] = 0;
                    pfrequenzgang[uu] = null;
                }
            }
            // In controller design mode the sign is flipped once; negat records the flip so a
            // later run does not flip again.
            if (drawArea.designcontroller)                                 //zum korrigieren des Vorzeichens
            {
                if (regAuslegung.negat == false)
                {
                    regAuslegung.negat = true;
                    for (int ii = 0; ii < 257; ii++)
                    {
                        pfrequenzgang[0].frequenzgang[ii].re = -pfrequenzgang[0].frequenzgang[ii].re;
                        pfrequenzgang[0].frequenzgang[ii].im = -pfrequenzgang[0].frequenzgang[ii].im;
                    }
                }
            }
            // Slot 10 keeps the complex result before conversion, but only if the slot is empty;
            // if another allocation still holds it, it is left as is.
            if (pfrequenzgang[10] == null)                                     //OL-Frequenzgang wird berechnet
            {
                pfrequenzgang[10] = new Frequenzgang();
                Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[10].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
           }
            // Converts slot 0 to dB in re and degrees in im.
            MagnitudeAndPhase(0);            //Amplitude und phase berechnen --> dB und deg

            // Slot 5 keeps the converted form, again only if the slot is empty.
            if (pfrequenzgang[5] == null)
            {
                pfrequenzgang[5] = new Frequenzgang();
                Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[5].frequenzgang, pfrequenzgang[0].frequenzgang.Length);
            }
        }

        /// <summary>
        /// Runs loesung, then appends the dB/degree result and the complex copy from slot 10 to
        /// cpmarr1. When the shared counter multigraph exceeds 5, it is set back to 5 and the two
        /// entries at indices 8 and 9 are removed first.
        /// </summary>
        public void MultiGraph ()
        {
            loesung();

            if(DrawArea.multigraph>5)
            {
                DrawArea.multigraph = 5;
                drawArea.cpmarr1.RemoveRange(8,2);
            }

            drawArea.cpmarr1.Add(pfrequenzgang[0]);
            drawArea.cpmarr1.Add(pfrequenzgang[10]);
        }
        /// <summary>
        /// Replaces slot 0, the block's response x, with x^delay·N(x)/D(x), where N has
        /// coefficients a (degree nz) and D has coefficients b (degree nn); the n + 1 temporary
        /// slots are freed at the end. Example: b = [2, 1], a = [3] and delay = 1 give 1.5x/(1 +
        /// 0.5x) = 3x/(2 + x).
        /// </summary>
        private void abtpol(Block block)      // berechnet abt Polynom_Block
        {
            Polynom_Block blo = (Polynom_Block)block;

            int[] p = new int[100];
            int n ,j;
            double realgeber;
            double[] g = new double[100];

            // n is the highest power needed; with n = 0, slot 0 is left unchanged.
            n = (int)Math.Max(blo.nn, blo.nz + blo.delay);
            if (n == 0) return;

            for (int i = 0; i <= n; i++)
            {
                p[i] = p_such();
                pfrequenzgang[p[i]] = new Frequenzgang();
            }

            // p[i] ends up holding x^i for i = 1 to n; p_mul multiplies by slot 0, which still
            // holds x at this point.
            Array.Copy(pfrequenzgang[0].frequenzgang, pfrequenzgang[p[1]].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

            for (int i = 2; i <= n; i++)
            {
                Array.Copy(pfrequenzgang[p[i - 1]].frequenzgang, pfrequenzgang[p[i]].frequenzgang, pfrequenzgang[p[i - 1]].frequenzgang.Length);
                p_mul(p[i], 0);
            }

            for (int i = 1; i < 257; i++)
            {
                pfrequenzgang[p[0]].frequenzgang[i].re = 0;
                pfrequenzgang[p[0]].frequenzgang[i].im = 0;
            }

            // Accumulates Σ b_i/b_0·x^i into p[0]. mulfak uses slot 0 as scratch, which works
            // because x is kept in p[1].
            for (int i = 1; i <= blo.nn; i++)
            {
                mulfak(p[i], 0, blo.b[i] / blo.b[0]);
                p_sum(p[0], 0, false);
            }

            // Adds 1 and takes the complex reciprocal, so p[0] becomes b_0/D(x).
            for (int i = 1; i < 257; i++)
            {
                pfrequenzgang[p[0]].frequenzgang[i].re = pfrequenzgang[p[0]].frequenzgang[i].re + 1;
                realgeber = Math.Pow(pfrequenzgang[p[0]].frequenzgang[i].re, 2) + Math.Pow(pfrequenzgang[p[0]].frequenzgang[i].im, 2);
                pfrequenzgang[p[0]].frequenzgang[i].re = pfrequenzgang[p[0]].frequenzgang[i].re / realgeber;
                pfrequenzgang[p[0]].frequenzgang[i].im = -pfrequenzgang[p[0]].frequenzgang[i].im / realgeber;
            }

            for (int i = 0; i < 100; i++)  g[i] = 0;
            // g is the numerator shifted by delay: g[i + delay] = a[i].
            for (int i = 0; i <= blo.nz; i++)  g[i + blo.delay] = blo.a[i];

            for (int i = 1; i < 257; i++)
            {
                // p[1] becomes (g0 + g1·x)/b0 in place; the higher terms g_i·x^i/b0 are added
                // after it.
                pfrequenzgang[p[1]].frequenzgang[i].re = (pfrequenzgang[p[1]].frequenzgang[i].re * g[1] + g[0]) / blo.b[0];
                pfrequenzgang[p[1]].frequenzgang[i].im = pfrequenzgang[p[1]].frequenzgang[i].im * g[1] / blo.b[0];
            }
            for (int i = 2; i <= blo.nz + blo.delay; i++)
            {
                mulfak(p[i], p[i], g[i] / blo.b[0]);
                p_sum(p[1], p[i], false);
            }

            // The product gives x^delay·N(x)/D(x), which is copied back to slot 0.
            p_mul(p[1], p[0]);
            Array.Copy(pfrequenzgang[p[1]].frequenzgang, pfrequenzgang[0].frequenzgang, pfrequenzgang[0].frequenzgang.Length);

            for (j = 0; j <= n; j++)
            {
                pfrequenzgang[p[j]] = null;
            }
        }

        /// <summary>
        /// Substitutes row g into row h. Each term c_i of g becomes c_i times h's term on g, added
        /// to any existing term of h on i. Then h's term on g is freed, so X_h = 2·X_g + X_u with
        /// X_g = 3·X_u gives X_h = 7·X_u. Row g itself is left unchanged.
        /// </summary>
        private void einsetz(int g, int h)
        {
            int e, a;

            for (int i = 1; i < gl[g].zeile.Length; i++)
            {
                e = gl[g].zeile[i];
                if (e != 0)
                {
                    a = p_such();
                    pfrequenzgang[a] = new Frequenzgang();
                    Array.Copy(pfrequenzgang[e].frequenzgang, pfrequenzgang[a].frequenzgang, pfrequenzgang[a].frequenzgang.Length);
                    p_mul(a, gl[h].zeile[g]);
                    if (gl[h].zeile[i] != 0)
                    {
                        p_sum(a, gl[h].zeile[i], false);
                        pfrequenzgang[gl[h].zeile[i]] = null;
                        gl[h].zeile[i] = 0;
                    }
                    gl[h].zeile[i] = a;
                }
            }
            // Freed only after the loop, because every new term is multiplied by it.
            pfrequenzgang[gl[h].zeile[g]] = null;
            gl[h].zeile[g] = 0;
            // Substitution can create a term of h on itself, which is removed here.
            if (gl[h].zeile[h] != 0) p_rueck(h);
        }

        /// <summary>
        /// Returns the lowest null slot from 1 to 150. The caller must fill it before the next
        /// call, or the same number comes back. With all 150 slots in use, the loop never returns.
        /// </summary>
        private int p_such()    //freien Platz finden
        {
            while (true)
            {
                for (int i = 1; i < 151; i++)
                {
                    if (pfrequenzgang[i] == null)
                    {
                        return i;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the existing slot j with the negated values of slot 0.
        /// </summary>
        private void negative(int j)
        {
            for (int i = 0; i < 257; i++)
            {
                pfrequenzgang[j].frequenzgang[i].re = -pfrequenzgang[0].frequenzgang[i].re;
                pfrequenzgang[j].frequenzgang[i].im = -pfrequenzgang[0].frequenzgang[i].im;
            }
        }
     
        /// <summary>
        /// Adds slot h into slot g at every point. With pol, the im parts are treated as degrees
        /// and corrected by one 360 step, so 350 becomes −10; sums beyond ±540 stay outside ±180.
        /// </summary>
        public void p_sum(int g, int h, bool pol)
        {
            for (int i = 0; i < 257; i++)
            {
                pfrequenzgang[g].frequenzgang[i].re = pfrequenzgang[g].frequenzgang[i].re + pfrequenzgang[h].frequenzgang[i].re;
                pfrequenzgang[g].frequenzgang[i].im = pfrequenzgang[g].frequenzgang[i].im + pfrequenzgang[h].frequenzgang[i].im;
            }
            if (pol)
            {
                for (int i = 0; i < 257; i++)
                {
                    if (pfrequenzgang[g].frequenzgang[i].im < -180) pfrequenzgang[g].frequenzgang[i].im = pfrequenzgang[g].frequenzgang[i].im + 360;
                    else if (pfrequenzgang[g].frequenzgang[i].im > 180)
                        pfrequenzgang[g].frequenzgang[i].im = pfrequenzgang[g].frequenzgang[i].im - 360;
                }
            }
        } 
        
        /// <summary>
        /// Complex product g·h, stored in g. w keeps the new real part so the next statement still
        /// reads the old one, which also lets g == h square correctly.
        /// </summary>
        private void p_mul(int g, int h)
        {
            double w;
            for (int i = 0; i < 257; i++)
            {
                w = pfrequenzgang[g].frequenzgang[i].re * pfrequenzgang[h].frequenzgang[i].re - pfrequenzgang[g].frequenzgang[i].im * pfrequenzgang[h].frequenzgang[i].im;
                pfrequenzgang[g].frequenzgang[i].im = pfrequenzgang[g].frequenzgang[i].im * pfrequenzgang[h].frequenzgang[i].re + pfrequenzgang[g].frequenzgang[i].re * pfrequenzgang[h].frequenzgang[i].im;
                pfrequenzgang[g].frequenzgang[i].re = w;
            }
        }

        /// <summary>
        /// Removes a self-term L from row g, turning X_g = L·X_g + Σ c_i·X_i into X_g = Σ c_i/(1 −
        /// L)·X_i. Slot h first becomes 1 − L, every other term is divided by it via the conjugate,
        /// and then h is freed. L = 0.5 doubles the other terms; where L is exactly 1, v is 0 and
        /// the division gives infinity or NaN.
        /// </summary>
        private void p_rueck(int g)             //Ruecklaeufiger Struktureller Ausschnitt
        {
            int e, a;
            int h = gl[g].zeile[g];
            double v, w;
            int anz;
            for (int i = 0; i < 257; i++)
            {
                pfrequenzgang[h].frequenzgang[i].re = 1 - pfrequenzgang[h].frequenzgang[i].re;
                pfrequenzgang[h].frequenzgang[i].im = -pfrequenzgang[h].frequenzgang[i].im;
            }
            anz = gl[g].zeile.Length;
            for (int i = 1; i < anz; i++)
            {
                if ((gl[g].zeile[i] != 0) && (!(i == g)))
                {
                    e = gl[g].zeile[i];
                    for (a = 0; a < 257; a++)
                    {
                        v = Math.Pow(pfrequenzgang[h].frequenzgang[a].re, 2) + Math.Pow(pfrequenzgang[h].frequenzgang[a].im, 2);
                        w = (pfrequenzgang[e].frequenzgang[a].re * pfrequenzgang[h].frequenzgang[a].re + pfrequenzgang[e].frequenzgang[a].im * pfrequenzgang[h].frequenzgang[a].im) / v;
                        pfrequenzgang[e].frequenzgang[a].im = (pfrequenzgang[e].frequenzgang[a].im * pfrequenzgang[h].frequenzgang[a].re - pfrequenzgang[e].frequenzgang[a].re * pfrequenzgang[h].frequenzgang[a].im) / v;
                        pfrequenzgang[e].frequenzgang[a].re = w;
                    }
                }
            }
            pfrequenzgang[gl[g].zeile[g]] = null;
            gl[g].zeile[g] = 0;
        }
        /// <summary>
        /// Converts slot inn in place from re/im to dB in re and degrees in im for points 1 to 256;
        /// point 0 is not converted. z = 10 gives 20 dB and 0°, and z = j gives 0 dB and 90°. Near
        /// the negative real axis (|z| + re ≈ 0) the phase is set to −179.99, and magnitudes below
        /// 1e-60 become −1200 dB.
        /// </summary>
        public void MagnitudeAndPhase(int inn)            //Amplitude und Phase berechenen dB und degrees
        {
            double g1, g2, re, im;
            for (int a = 1; a < 257; a++)
            {
                re = pfrequenzgang[inn].frequenzgang[a].re;
                im = pfrequenzgang[inn].frequenzgang[a].im;
                g1 = Math.Sqrt(re * re + im * im);
                g2 = g1 + re;
                if (Math.Abs(g2) > 1e-30)                 //SIGNIF
                {
                    pfrequenzgang[inn].frequenzgang[a].im = (180 * Math.Atan2(im, re) / Math.PI);
                }
                else
                {
                    pfrequenzgang[inn].frequenzgang[a].im = -179.99;
                }

                if (g1 > 1e-60)
                    pfrequenzgang[inn].frequenzgang[a].re = l10 * Math.Log(g1);
                else
                    pfrequenzgang[inn].frequenzgang[a].re = -1200;
            }
        }

        /// <summary>
        /// Writes slot g scaled by x into slot h for points 1 to 256; g and h may be the same slot.
        /// </summary>
        private void mulfak(int g, int h, double x)
        {
            for (int i = 1; i < 257; i++)
            {
                pfrequenzgang[h].frequenzgang[i].re = pfrequenzgang[g].frequenzgang[i].re * x;
                pfrequenzgang[h].frequenzgang[i].im = pfrequenzgang[g].frequenzgang[i].im * x;
            }
        }
        /// <summary>
        /// Reads _arr[0] and writes magnitude into re and phase in radians into im of _arr[_inn]
        /// for points 1 to 256, then returns that slot. 2·atan2(im, |z| + re) equals the argument
        /// of z, so −1 + j gives 2.356 (3π/4); near |z| + re = 0, a fixed phase constant is used.
        /// </summary>
        private Frequenzgang polar1(Frequenzgang[] _arr, int _inn)
        {
            double re, im, u, g1, g2;

            for (int a = 1; a <= 256; a++)
            {
                im = _arr[0].frequenzgang[a].im;
                re = _arr[0].frequenzgang[a].re;
                u = Math.Sqrt(re * re + im * im);
                g1 = u;
                g2 = g1 + re;

                if (Math.Abs(g2) > 1e-30)
                {
                    im = 2 * Math.Atan2(im, g2);
                }
                else
                {
                    im = -3.1415895119971395;
                }

                _arr[_inn].frequenzgang[a].re = g1;
                _arr[_inn].frequenzgang[a].im = im;
            }
            return _arr[_inn];
        }
    }
}
