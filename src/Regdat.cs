namespace RegCsharp
{
    /// <summary>
    /// Coefficients of the sampled controller for the velocity algorithm
    /// u(k) = u(k-1) + q0 e(k) + q1 e(k-1) + q2 e(k-2), from K = k, Tn = t, Tv = t2, d and the
    /// sample time T0 = a_t; fu chooses the form (1 PID, D part as direct difference quotient;
    /// 2 PIDT1; 3 PI). q[4] is the D-part choice and is left as it is.
    /// </summary>
    public class Regdat
    {
        private readonly abtastRegler_Block abtblock;

        public Regdat(abtastRegler_Block abtblock, MainForm main)
        {
            this.abtblock = abtblock;
        }

        public void qwerte()
        {
            double k = abtblock.k, tn = abtblock.t, tv = abtblock.t2, t0 = abtblock.a_t;
            double[] q = abtblock.q;
            switch (abtblock.fu)
            {
                case 1:
                    q[0] = k * (1 + t0 / (2 * tn) + tv / t0);
                    q[1] = -k * (1 - t0 / (2 * tn) + 2 * tv / t0);
                    q[2] = k * tv / t0;
                    q[3] = 0;
                    break;
                case 2:
                    // PI part as for fu 3; D part D(k) = q3 D(k-1) + q2 (e(k) - e(k-1)), T1 = Tv/d
                    double t1 = tv / abtblock.d;
                    q[0] = k * (1 + t0 / (2 * tn));
                    q[1] = -k * (1 - t0 / (2 * tn));
                    q[3] = t1 / (t1 + t0);
                    q[2] = k * tv / (t1 + t0);
                    break;
                default:
                    q[0] = k * (1 + t0 / (2 * tn));
                    q[1] = -k * (1 - t0 / (2 * tn));
                    q[2] = 0;
                    q[3] = 0;
                    break;
            }
        }
    }
}
