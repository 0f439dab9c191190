/*
 * Turns columns of numbers from text lines or an array into chart curves, and converts between the
 * parameter vector teta of a discrete-time process model and continuous model parameters or
 * controller coefficients. Each text line is split by Str2NString, and each field is parsed by
 * ConvertToDouble. The selected column is then scaled, wrapped and passed to Chart2D.setPoint,
 * with LoadOpt supplying the settings and receiving the point count. The teta methods share one
 * layout for order m: teta[1..m] hold the denominator coefficients a1..am, teta[m+1..2m+1] hold
 * the numerator coefficients, and teta[0] is not read.
 */
using System;
using ChartTool;
using System.Windows.Forms;


namespace RegCsharp
{
    /// <summary>
    /// Summary description for DataTools.
    /// </summary>
    public class DataTools
    {
        /// <summary>
        /// Texts handed back through the error argument of kt_aus_tetab0, when teta holds only
        /// zeros or when a1 is not negative.
        /// </summary>
        string tetanotdefined = "Array teta is not defined";
        string a1mustbenegative = "a1 must be negative";
        string wrongDataFormat = "wrong Data Format";
        /// <summary>
        /// Length of the field buffer that each chart conversion hands to Str2NString, so a line
        /// may hold at most this many fields.
        /// </summary>
        public int maxcrvs = 20;

        /// <summary>
        /// Set by every ConvertToDouble call from the current culture. comF is the decimal mark the
        /// culture does not use and comR is the one it does. With a comma culture, 0.1 formats as
        /// "0,1", which gives comF '.' and comR ','.
        /// </summary>
        public char comF;
        public char comR;

        /// <summary>
        /// Splits txt at sep into val and returns the field count, or -1 when txt has two
        /// characters or fewer. A run of separators acts as one separator, and a trailing separator
        /// adds no empty field. Example with a space: "  1.5   2 3" yields "1.5", "2" and "3" and
        /// returns 3.
        /// </summary>
        public int Str2NString(string txt, ref string[] val, char sep)
        {
            // Wandelt Text in einzelne Stringwerte auf
            // txt ist der String
            // *val ist die Adresse des Arrays mit den Stringwerten als Text
            // Rückgabewert ist die Anzahl der konvertierten Zahlen, -1 falsches Format
            string dsep;
            int start, length;
            int counter = 0;
            int p;
            int i = 0;

            dsep = sep.ToString();
            // Leading separators are skipped; a line made only of separators has no field.
            if (txt.Length > 2)
            {
                while (i < txt.Length && txt.Substring(i, 1) == dsep) i++;
                start = i;
                p = i + 1;
                while ((i >= 0) && (p < txt.Length))
                {
                    i = txt.IndexOf(sep, p);
                    length = i - start;
                    // Moves i to the last separator of a run, so the next field starts after the
                    // whole run. length was fixed before this step, so the field ends at the first
                    // separator.
                    while ((i > -1) && (i < (txt.Length - 1)) && (txt.Substring(i + 1, 1) == dsep))
                        i++;
                    if ((i < txt.Length) && (i >= 0))
                    {
                        val[counter] = txt.Substring(start, length);
                        counter++;
                        p = i + 1;
                        start = p;
                    }
                }
                // Adds the last field when the text does not end with a separator. When it does,
                // start equals the length, and i is not negative because the loop ended on p.
                if ((start != txt.Length) && (i < 0))
                {
                    val[counter] = txt.Substring(start, (txt.Length - start));
                    counter++;
                }
            }
            else
                return -1;
            return counter;
        }
        /// <summary>
        /// Parses the first two fields of line a into xi and yi. With fewer than two fields, or
        /// with a field that does not parse, the target keeps its previous value.
        /// </summary>
        public void StrTo2Float(string a, ref double xi, ref double yi, char sep)
        {
            // Aufbereitung einer Zeile mit 2 Zahlenwerten 
            // String a	 - Textzeile, die konvertiert werden soll
            // double *xi - Adresse der ersten Zahl
            // double *yi - Adresse der zweiten Zahl
            string[] val = new string[10];				// 10 Werten reichen normal aus

            if (Str2NString(a, ref val, sep) > 1)
            {
                ConvertToDouble(val[0], ref xi);
                ConvertToDouble(val[1], ref yi);
            }
        }
        /// <summary>
        /// Parses text in the current culture whatever decimal mark it uses, stores the value in nb
        /// and returns true. On failure, nb is unchanged and false is returned. When there is more
        /// than one comma or dot, the character of the first one is removed everywhere. Example in
        /// a dot culture: "1.234,5" becomes "1234,5", then "1234.5", which parses as 1234.5.
        /// </summary>
        public bool ConvertToDouble(string text, ref double nb)
        {
            // 0.1 is formatted with one decimal, so the character at index 1 is the culture's
            // decimal mark.
            string teststring = 0.1.ToString("f1");
            if (teststring.Substring(1, 1) == ".")
            { comF = ','; comR = '.'; }
            else { comF = '.'; comR = ','; }

            //	first normalize returned string (numberstring)
            double number = 0;
            char[] split = { ',', '.' };
            int pos = 0;
            int counter = 0;

            // Counts every comma and dot. pos moves past each hit, and the search stops when it
            // returns -1.
            while (pos > -1)
            {
                pos = text.IndexOfAny(split, pos);
                if (pos > -1)
                {
                    counter++;
                    pos++;
                }
            }
            string astring = text;
            if (counter > 1)
            {
                string rep = text.Substring(text.IndexOfAny(split), 1);
                astring = text.Replace(rep, "");
            }
            string numberstring = astring.Replace(comF, comR);

            if (double.TryParse(numberstring, out number))
            {
                nb = number;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends the selected column as a new curve in the next free slot of Chart2d, up to 10
        /// curves. Column 0 gives x, shifted by delay and multiplied by 2π for a log axis. Column
        /// selectedCurve gives y, mapped to factor*(y - offset) and then folded by phasewrap.
        /// Returns 0 on success, 1 when a line lacks the column, 2 when selectedCurve is not
        /// positive, 3 when no lines remain, and 4 for an empty box or a full chart.
        /// </summary>
        public int ConvertTB2ChartAdd(ref Chart2D Chart2d, TextBox TB, ref CHMinMax chmm, LoadOpt LO)
        {
            int i;
            int nberrors = 0;

            string[] val = new string[maxcrvs];

            int numoflines = TB.Lines.Length;
            string[] txt = TB.Lines;

            if (numoflines < 1) return 4;
            int plotcurve = LO.selectedCurve;
            if (plotcurve > 0)
            {
                while (numoflines > 0 && txt[numoflines - 1].Length < 3) numoflines--;
                int starting = LO.IgnoreFirstLines;
                // numoflines becomes the number of data lines after the header, and loop step i
                // reads txt[i + starting]. Example: 12 lines with 2 ignored give 10 points, read
                // from txt[2] to txt[11].
                if (numoflines > starting) numoflines = numoflines - starting;
                else return 3;

                int ch2nr = Chart2d.Counter + 1;
                if (ch2nr > 10) return 4;
                // Recorded before any line is parsed, so it holds the planned count even when the
                // method later returns 1.
                LO.nbofpointslastcurve = numoflines;
                Chart2d.Visible = true;
                double xi = 0, yi = 0;
                double fact = LO.factor, off = LO.offset, offx = LO.delay;
                Chart2d.CurveNames[ch2nr - 1] = LO.legend;
                for (i = 0; i < numoflines; i++)
                {
                    chmm.progress = i;
                    nberrors = Str2NString(txt[i + starting], ref val, LO.separator);
                    // nberrors holds the field count here. Column plotcurve exists only if the
                    // count is at least plotcurve + 1, so selectedCurve 2 needs three fields.
                    // Points from earlier lines are not removed on this return.
                    if (plotcurve > nberrors - 1) return 1;

                    ConvertToDouble(val[0], ref xi);
                    xi = xi - offx;
                    // The 2π factor is applied to every x, including zero and negative values.
                    if (LO.XaxisLog) xi = 2 * Math.PI * xi;
                    ConvertToDouble(val[plotcurve], ref yi);
                    yi = fact * (yi - off);
                    // Folds y by whole turns of 360 into [-270, 90]: 100 becomes -260 and -300
                    // becomes 60. The "180" mode folds into [-180, 180], so 190 becomes -170. Any
                    // other phasewrap value leaves y unchanged.
                    if (LO.phasewrap == "90")
                    {
                        while (yi > 90) yi = yi - 360;
                        while (yi < -270) yi = yi + 360;
                    }
                    if (LO.phasewrap == "180")
                    {
                        while (yi > 180) yi = yi - 360;
                        while (yi < -180) yi = yi + 360;
                    }
                    Chart2d.setPoint(ch2nr - 1, xi, yi);
                }
                Chart2d.TopTitle = LO.toptitle;
                Chart2d.BottomTitle = LO.bottomtitle;
                Chart2d.XLOG = LO.XaxisLog;
                // Scaling and drawing run once, after all points are set and XLOG is chosen.
                Chart2d.autoScaling();
                Chart2d.startDrawing();
                return 0;
            }
            return 2;
        }
        /// <summary>
        /// Reads magnitude in dB from column 1 and phase in degrees from column 2 and plots their
        /// complex point; selectedCurve is only used in the column count check, which also asks
        /// for both columns.
        /// </summary>
        public int ConvertTB2ChartAddPolar(ref Chart2D Chart2d, TextBox TB, ref CHMinMax chmm, LoadOpt LO)
        {
            string[] val = new string[maxcrvs];
            int i;
            int nberrors = 0;

            double xi = 0, yi = 0;
            int numoflines = TB.Lines.Length;
            string[] txt = TB.Lines;

            if (numoflines < 1) return 4;
            int plotcurve = LO.selectedCurve;
            if (plotcurve > 0)
            {
                while (numoflines > 0 && txt[numoflines - 1].Length < 3) numoflines--;
                int starting = LO.IgnoreFirstLines;
                if (numoflines > starting) numoflines = numoflines - starting;
                else return 3;

                int ch2nr = Chart2d.Counter + 1;
                if (ch2nr > 10) return 4;
                LO.nbofpointslastcurve = numoflines;
                Chart2d.Visible = true;
                double fact = LO.factor, off = LO.offset, offx = LO.delay;
                Chart2d.CurveNames[ch2nr - 1] = LO.legend;
                for (i = 0; i < numoflines; i++)
                {
                    chmm.progress = i;
                    nberrors = Str2NString(txt[i + starting], ref val, LO.separator);
                    if (plotcurve > nberrors - 1 || nberrors < 3) return 1;
                    ConvertToDouble(val[1], ref xi);
                    ConvertToDouble(val[2], ref yi);
                    // Converts the phase from degrees to radians and the magnitude from dB to a
                    // linear factor: 20 dB gives 10 and 0 dB gives 1. The point is the real and
                    // imaginary part, so 20 dB at 90° plots near (0, 10).
                    yi = yi * Math.PI / 180;
                    xi = Math.Pow(10, xi / 20);
                    Chart2d.setPoint(ch2nr - 1, xi * Math.Cos(yi), xi * Math.Sin(yi));
                }
                Chart2d.TopTitle = LO.toptitle;
                Chart2d.BottomTitle = LO.bottomtitle;
                Chart2d.XLOG = LO.XaxisLog;
                Chart2d.autoScaling();
                Chart2d.startDrawing();
                return 0;
            }
            return 2;
        }

        /// <summary>
        /// Replaces all chart content with one curve. Unlike the Add variants, only one trailing
        /// short line is dropped, and a line without the selected column is skipped.
        /// </summary>
        public int ConvertTB2Chart(ref Chart2D Chart2d, TextBox TB, LoadOpt LO)
        {
            int i;
            int nberrors = 0;

            string[] val = new string[maxcrvs];

            int numoflines = TB.Lines.Length;
            string[] txt = TB.Lines;

            // Returns 1 when selectedCurve is not positive, and 3 when no line remains after the
            // skipped ones. This also covers an empty text box, since 0 lines with 0 ignored fail
            // numoflines > starting.
            int plotcurve = LO.selectedCurve;
            if (plotcurve > 0)
            {
                if (numoflines > 0 && txt[numoflines - 1].Length < 3) numoflines--;
                int starting = LO.IgnoreFirstLines;
                if (numoflines > starting) numoflines = numoflines - starting;
                else return 3;
                LO.nbofpointslastcurve = numoflines;
                Chart2d.clearAll();
                double xi = 0, yi = 0;
                double fact = LO.factor, off = LO.offset, offx = LO.delay;
                Chart2d.CurveNames[0] = LO.legend;
                for (i = 0; i < numoflines; i++)
                {
                    nberrors = Str2NString(txt[i + starting], ref val, LO.separator);
                    if (plotcurve > nberrors - 1) continue;
                    ConvertToDouble(val[0], ref xi);
                    xi = xi - offx;
                    // Only positive x is multiplied by 2π. Zero and negative x pass through
                    // unchanged.
                    if (LO.XaxisLog && xi > 0) xi = 2 * Math.PI * xi;
                    ConvertToDouble(val[plotcurve], ref yi);
                    yi = fact * (yi - off);
                    if (LO.phasewrap == "90")
                    {
                        while (yi > 90) yi = yi - 360;
                        while (yi < -270) yi = yi + 360;
                    }
                    if (LO.phasewrap == "180")
                    {
                        while (yi > 180) yi = yi - 360;
                        while (yi < -180) yi = yi + 360;
                    }
                    Chart2d.setPoint(0, xi, yi);
                }
                Chart2d.TopTitle = LO.toptitle;
                Chart2d.BottomTitle = LO.bottomtitle;
                Chart2d.autoScaling();
                Chart2d.startDrawing();
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Array form of ConvertTB2ChartAdd. Rows from IgnoreFirstLines onward give x from column 0
        /// and y from column 1, so selectedCurve must be positive but does not pick a column. nb is
        /// the row count. The row count is checked before the full-chart test, and
        /// nbofpointslastcurve is set before that test.
        /// </summary>
        public int ConvertArray2ChartAdd(ref Chart2D Chart2d, double[,] data, int nb, ref CHMinMax chmm, LoadOpt LO)
        {
            int i;
            int plotcurve = LO.selectedCurve;
            if (plotcurve > 0)
            {

                int starting = LO.IgnoreFirstLines;
                if (nb > starting) nb = nb - starting;
                else return 3;
                LO.nbofpointslastcurve = nb;
                int ch2nr = Chart2d.Counter + 1;
                if (ch2nr > 10) return 4;

                Chart2d.Visible = true;
                double xi = 0, yi = 0;
                double fact = LO.factor, off = LO.offset, offx = LO.delay;
                Chart2d.CurveNames[ch2nr - 1] = LO.legend;
                for (i = 0; i < nb; i++)
                {
                    chmm.progress = i;
                    xi = data[i + starting, 0];
                    xi = xi - offx;
                    if (LO.XaxisLog && xi > 0) xi = 2 * Math.PI * xi;
                    yi = data[i + starting, 1];
                    yi = fact * (yi - off);
                    if (LO.phasewrap == "90")
                    {
                        while (yi > 90) yi = yi - 360;
                        while (yi < -270) yi = yi + 360;
                    }
                    if (LO.phasewrap == "180")
                    {
                        while (yi > 180) yi = yi - 360;
                        while (yi < -180) yi = yi + 360;
                    }
                    Chart2d.setPoint(ch2nr - 1, xi, yi);
                }
                Chart2d.autoScaling();
                Chart2d.TopTitle = LO.toptitle;
                Chart2d.BottomTitle = LO.bottomtitle;
                Chart2d.startDrawing();

                return 0;
            }
            return 2;
        }

        /// <summary>
        /// Clears teta and fills it for the model chosen by processmodel. Models 0, 1 and 3 use
        /// order 2 and model 2 uses order 1, so teta needs at least six entries. Other values leave
        /// teta all zero. KTpar[0] scales the numerator in every model.
        /// </summary>
        public void kttoteta(int processmodel, double[] KTpar, ref double[] teta)
        {	// erlaubte processmodels:
            // 0)Kt*g1*g2/(g1-g2), g1=Exp(-Lt/T1); g2=Exp(-Lt/T2)   lt-dead time
            // 1)Kt*g*(1-g0)/(1-g), g=Exp(-Lt/T)  lt-Abtastzeit
            // 2)Kt*(1-g), g=Exp(Lt/T)
            // 3) Kt/(1+2*Dp*s+s^2), Dp-Daempfung der Strecke"
            int i;
            for (i = 0; i < teta.Length; i++) teta[i] = 0;
            double a1, a2, b1, b2, b0, K, g1, g2, T1, T2, Abtastzeit, dp, g, swap;
            switch (processmodel)
            {
                case 1:
                    // The numerator is scaled by KTpar[0]*KTpar[1]. The denominator z² - (1 + g1)z
                    // + g1 factors as (z - 1)(z - g1), so one pole lies at 1 and the other at g1.
                    Abtastzeit = KTpar[0] * KTpar[1];
                    T1 = KTpar[3] / KTpar[1];
                    g1 = Math.Exp(-T1);
                    a1 = -1 - g1;
                    a2 = g1;
                    b1 = Abtastzeit * (T1 - 1 + g1);
                    b2 = -Abtastzeit * (T1 * g1 - 1 + g1);
                    teta[1] = a1;
                    teta[2] = a2;
                    teta[3] = (0);
                    teta[4] = b1;
                    teta[5] = b2;
                    break;
                case 0:
                    T1 = KTpar[1];
                    T2 = KTpar[2];
                    // Ordering T1 >= T2 makes g1 the faster pole; T1 == T2 divides by zero when K
                    // is formed, so model 3 treats that case on its own.
                    if (T1 < T2)
                    {
                        swap = T2;
                        T2 = T1;
                        T1 = swap;
                    }
                    // g1 and g2 are the poles. a1 is minus their sum and a2 is their product.
                    g2 = Math.Exp(-KTpar[3] / T1);
                    g1 = Math.Exp(-KTpar[3] / T2);
                    K = KTpar[0] * T1 * T2 / (T2 - T1);
                    b1 = 1 / T1 - 1 / T2 - g1 / T1 + g2 / T2;
                    b2 = (1 / T1 - 1 / T2) * g1 * g2 - g2 / T1 + g1 / T2;
                    a1 = -g1 - g2;
                    a2 = g1 * g2;
                    b0 = K * b1;
                    b1 = K * b2;
                    teta[1] = a1;
                    teta[2] = a2;
                    teta[3] = 0;
                    teta[4] = b0;
                    teta[5] = b1;
                    break;
                // b0 = KTpar[0]*(1 + a1) keeps the steady-state gain b0/(1 + a1) at KTpar[0].
                // Example KTpar = {2, 1, -, 0.1}: a1 = -e^-0.1 ≈ -0.905 and b0 ≈ 0.190, stored in
                // the order-1 numerator slot teta[3].
                case 2: a1 = -Math.Exp(-KTpar[3] / KTpar[1]);
                    b0 = KTpar[0] * (1 + a1);
                    teta[1] = a1;
                    teta[2] = 0;
                    teta[3] = b0;
                    break;
                case 3:
                    T1 = KTpar[1];
                    T2 = KTpar[2];
                    dp = KTpar[3];
                    // Here KTpar[1] is used as damping: below 1 the poles are complex, at 1 they
                    // are a double pole, otherwise the model is split into two first-order lags.
                    if (T1 < 1)
                    {	// unterdaempfter Fall
                        // The pole pair has radius a2 and angle ag2*KTpar[3]. teta[1] is minus
                        // twice the real part and teta[2] is the squared radius.
                        a2 = Math.Exp(-T1 * dp * T2);
                        double ag1 = T1 * T2;
                        double ag2 = T2 * Math.Sqrt(1 - T1 * T1);
                        double ag3 = Math.Cos(ag2 * dp);
                        double ag4 = ag1 / ag2 * Math.Sin(ag2 * dp);
                        teta[1] = -2 * a2 * ag3;
                        teta[2] = a2 * a2;
                        teta[4] = KTpar[0] * (1 - a2 * (ag3 + ag4));
                        teta[5] = KTpar[0] * a2 * (a2 - ag3 + ag4);
                        teta[3] = 0;
                    }
                    else if (T1 == 1)
                    {	// aperiodischer Grenzfall
                        // Double pole at g: teta[1] and teta[2] are the coefficients of (z - g)².
                        g = Math.Exp(-T2 * dp);
                        teta[1] = -2 * g;
                        teta[2] = g * g;
                        teta[4] = KTpar[0] * (1 - g - T2 * dp * g);
                        teta[5] = KTpar[0] * (g * g - g + T2 * dp * g);
                        teta[3] = 0;
                    }
                    else
                    {
                        // The real roots give time constants (KTpar[1] ± sqrt(KTpar[1]² -
                        // 1))/KTpar[2]. The second line reads KTpar again because T1 is already
                        // overwritten. Example: 1.25 and 1 give 2 and 0.5. The rest then matches
                        // model 0.
                        T1 = (T1 + Math.Sqrt(T1 * T1 - 1)) / T2;
                        T2 = (KTpar[1] - Math.Sqrt(KTpar[1] * KTpar[1] - 1)) / KTpar[2];
                        if (T1 < T2)
                        {
                            swap = T2;
                            T2 = T1;
                            T1 = swap;
                        }
                        g2 = Math.Exp(-KTpar[3] / T1);
                        g1 = Math.Exp(-KTpar[3] / T2);
                        K = KTpar[0] * T1 * T2 / (T2 - T1);
                        b1 = 1 / T1 - 1 / T2 - g1 / T1 + g2 / T2;
                        b2 = (1 / T1 - 1 / T2) * g1 * g2 - g2 / T1 + g1 / T2;
                        a1 = -g1 - g2;
                        a2 = g1 * g2;
                        b0 = K * b1;
                        b1 = K * b2;
                        teta[1] = a1;
                        teta[2] = a2;
                        teta[3] = 0;
                        teta[4] = b0;
                        teta[5] = b1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns (1 - Σp[1..m]) / Σq[0..m] when the second sum is not near zero. If only that sum
        /// is near zero, it returns 1e10. If both are near zero, it returns a ratio of
        /// index-weighted sums instead, weighting p by i for 'i' and by i + 1 otherwise. Example: m
        /// = 1, p[1] = 0.5, q = {0.2, 0.3} gives 0.5/0.5 = 1.
        /// </summary>
        public double disturbanceGain(double[] p, double[] q, int m, char algorithm)
        {
            int i;
            double nen = 1;
            for (i = 1; i <= m; i++) nen = nen - p[i];
            double zae = 0;
            for (i = 0; i <= m; i++) zae = zae + q[i];			//laut formel (6)
            if (Math.Abs(zae) > 1e-8) return nen / zae;
            if (Math.Abs(nen) > 1e-8) return 1e10;				// [2] laut paper			
            if (algorithm == 'i')
            { // laut paper Integrator- und Differenzierer
                zae = 0;
                for (i = 1; i <= m; i++) zae = zae + i * p[i];
                nen = 0; for (i = 1; i <= m; i++) nen = nen - i * q[i];
                if (Math.Abs(nen) > 1e-10) return zae / nen; else return 1e11;
            }
            else
            {
                zae = 0; //  laut paper
                for (i = 1; i <= m; i++) zae = zae + (i + 1) * p[i];
                nen = 0; for (i = 1; i <= m; i++) nen = nen - i * q[i];
                if (Math.Abs(nen) > 1e-10) return zae / nen; else return 1e12;
            }
        }

        /// <summary>
        /// Sets q[0] = s, q[i] = s*teta[i] and p[i] = s*teta[m+i+1]. s is 1 over the sum of those
        /// numerator entries, or 1000 when the sum is zero, and teta[m+1] is not included. Example:
        /// m = 1, teta[1] = -0.9, teta[3] = 0.1 give s = 10, q = {10, -9} and p[1] = 1.
        /// </summary>
        public void DB_aus_teta(double[] teta, ref double[] p, ref double[] q, int m)
        {
            int i;
            double nenn = 0;
            for (i = 0; i < p.Length; i++) p[i] = 0;
            for (i = 0; i < q.Length; i++) q[i] = 0;
            for (i = 1; i <= m; i++) nenn = nenn + teta[m + i + 1];
            if (nenn == 0) nenn = 1000; else nenn = 1 / nenn;
            double b0 = nenn;
            q[0] = b0;
            for (i = 1; i <= m; i++)
            {
                q[i] = b0 * teta[i];
                p[i] = b0 * teta[m + i + 1];
            }
        }

        /// <summary>
        /// Like DB_aus_teta, but q[0] = b0 blends between r = s/(1 - teta[1]) at linfil 1 and s at
        /// linfil 0. p and q each gain index m + 1, so both need room for it. r becomes 1000 when
        /// teta[1] is 1.
        /// </summary>
        public void DB1_aus_teta(double[] teta, ref double[] p, ref double[] q, int m, double linfil)
        { // linearisiertes DB
            int i;
            double nenn = 0; double b0, b1, r;
            for (i = 0; i < p.Length; i++) p[i] = 0;
            for (i = 0; i < q.Length; i++) q[i] = 0;
            for (i = 1; i <= m; i++) nenn = nenn + teta[m + i + 1];
            if (nenn == 0) nenn = 1000; else nenn = 1 / nenn;
            if ((1 - teta[1]) == 0) r = 1000; else r = nenn / (1 - teta[1]);
            b1 = nenn;
            b0 = r + (1 - linfil) * (b1 - r);
            q[0] = b0;
            q[1] = b0 * (teta[1] - 1) + nenn;
            p[1] = b0 * teta[m + 2];
            if (m > 1)
            {
                for (i = 2; i <= m; i++) q[i] = b0 * (teta[i] - teta[i - 1]) + teta[i - 1] * nenn;
                for (i = 2; i <= m; i++) p[i] = b0 * (teta[m + i + 1] - teta[m + i]) + teta[m + i] * nenn;
            }
            q[m + 1] = teta[m] * (-b0 + nenn);
            p[m + 1] = -teta[m + m + 1] * (b0 - nenn);
        }
        /// <summary>
        /// Builds q_r = {1, a1..am, 0, 0} and p_r = {0, p_r[1..m], 0, 0}. The two trailing zeros
        /// let index i + 2 be read for i = m. f3 is 1 over a combination of a1, a2 and p_r[1..3],
        /// or 1000 when that combination is zero. f3 is returned and scales every output, while
        /// q[0], p[0] and p[1] stay zero.
        /// </summary>
        public void OR_aus_teta(double[] t, ref double[] p, ref double[] q, int m, ref double f3)
        {
            int i;
            double f;
            double[] q_r = new double[m + 3];
            double[] p_r = new double[m + 3];

            for (i = 0; i < p.Length; i++) p[i] = 0;
            for (i = 0; i < q.Length; i++) q[i] = 0;
            for (i = 1; i <= m; i++)
            {
                q_r[i] = t[i];
                p_r[i] = t[i + m + 1];
            }
            q_r[0] = 1;
            p_r[0] = 0;
            for (i = m + 1; i <= m + 2; i++)
            {
                q_r[i] = 0;
                p_r[i] = 0;
            }

            f = q_r[1] * q_r[1] - q_r[2];
            double f2 = p_r[1] + p_r[2] + p_r[3] - q_r[1] * (p_r[1] + p_r[2] - q_r[1] * p_r[1]) - q_r[2] * p_r[1];
            if (f2 == 0) f3 = 1000; else f3 = 1 / (f2);
            for (i = 1; i <= m; i++) q[i] = (q_r[i + 2] - q_r[1] * q_r[i + 1] + f * q_r[i]) * f3;
            for (i = 2; i <= m; i++) p[i] = (p_r[i + 2] - q_r[1] * p_r[i + 1] + f * p_r[i]) * f3;
        }

        /// <summary>
        /// Recovers the gain k and two time parameters from teta for the sample time t0L, and names
        /// the case in typ. typ "adc" on entry returns zeros at once. When teta[m+1] is not near
        /// zero and m &lt; 3, only the gain is formed. Otherwise a1 must be negative, and m = 1, m
        /// = 2 and m &gt; 2 are handled separately.
        /// </summary>
        public void kt_aus_tetab0(ref double k, ref double t1, ref double t2, double t0L, double[] teta, int m, ref string typ, ref string error)
        {
            // Berechnet die Streckenungsparameter und die Zeitkonstanten auf Basis des zeitdiskreten Modells auf die sich der Wert teta bezieht.
            // t0L ist die Abtastzeit.
            // m gibt die Ordnung an.
            // typ wird zuruckgegeben und verschiedene Streckentypen. "neg" heisst die Verstaerkung k ist Null und die Zeitkonstanten sind ungueltig.
            // error - im Falle eines Fehlers wird der Fehlertext zurueckgeben. Sonst liefer der Funktion einen leeren String.
            error = "";
            if (typ == "adc") { k = 0; t1 = 0; t2 = 0; error = "adc"; }
            else
            {
                double g, g1, g2, a1, a2;
                int i;
                int noreal = 0;
                int cnt = 2 * m;
                for (i = 1; i <= cnt + 1; i++) if (teta[i] != 0) noreal++;
                if (noreal != 0)
                {
                    k = 0;
                    t1 = 0;
                    t2 = 0;
                    a1 = teta[1];
                    typ = "";
                    double b0 = teta[(1) + m];
                    // The gain is the numerator sum over teta[m+1..2m+1] divided by 1 + Σa. k is
                    // set to 1e20 when that divisor is near zero.
                    if (Math.Abs(b0) > 1e-7 && m < 3)
                    {
                        t1 = 0;
                        t2 = 0;
                        typ = "b0>0";
                        double nenn = 0, zael = teta[(1) + m];
                        for (i = 1; i <= m; i++) { nenn = nenn + teta[i]; zael = zael + teta[i + m + 1]; }
                        if (Math.Abs(1 + nenn) < 1e-20) k = 1e20;
                        else k = zael / (1 + nenn);
                    }
                    else
                    {
                        if (a1 >= 0) { k = 0; t1 = 0; t2 = 0; error = a1mustbenegative; }
                        else
                        {
                            if (m == 1)
                            {
                                b0 = teta[3];
                                // a1 = -1 puts the pole at 1, which is reported as an integrator.
                                // Otherwise t1 = -t0L/ln(-a1) and k = b/(1 + a1). Example: a1 =
                                // -0.905, b = 0.190 and t0L = 0.1 give t1 ≈ 1.0 and k ≈ 2, the
                                // inputs of kttoteta model 2.
                                if (a1 == -1)
                                {
                                    k = 1e10 * b0 / t0L;
                                    t1 = 1e10;
                                    typ = "I";
                                }
                                else
                                {
                                    t1 = -t0L / Math.Log(-a1);
                                    k = b0 / (1 + a1);
                                    typ = "PT1";
                                }
                            }
                            if (m == 2)
                            {
                                a2 = teta[2];
                                b0 = teta[4];
                                double b1 = teta[5];
                                if (a2 <= 0)
                                {
                                    k = 0;
                                    t1 = 0;
                                    t2 = 0;
                                    typ = "nix";
                                }
                                else
                                {
                                    g = Math.Abs(b0 + b1);
                                    // A numerator sum near zero means there is no static gain.
                                    // Only the poles are classified, and k comes from b0 at the
                                    // end.
                                    if (g <= 0.0001)
                                    {
                                        g = a1 * a1 / 4 - a2;
                                        if (g < 0)
                                        {
                                            // Complex poles: g2 is first the radius sqrt(a2), g1
                                            // is its logarithm, and then g2 becomes the cosine of
                                            // the angle. With t0L equal to KTpar[3] and an angle
                                            // below 90°, t1 and t2 give back KTpar[1] and KTpar[2]
                                            // of kttoteta model 3.
                                            g2 = Math.Sqrt(a2);
                                            g1 = Math.Log(g2);
                                            g2 = -a1 / 2 / g2;
                                            g = -1 / g1 * Math.Atan(Math.Sqrt(1 - g2 * g2) / g2);
                                            t1 = 1 / Math.Sqrt(1 + g * g);
                                            t2 = -g1 / t1 / t0L;
                                            typ = "DT2";
                                        }
                                        else
                                        {
                                            g2 = -a1 / 2 - Math.Sqrt(g);
                                            g1 = -a1 / 2 + Math.Sqrt(g);
                                            typ = "D2T1";
                                            t1 = -t0L / Math.Log(g2);
                                            t2 = -t0L / Math.Log(g1);
                                        }
                                        k = b0 * (t1 - t2) / (g2 - g1);
                                    }
                                    else
                                    {
                                        // g is the inverse static gain. When it is near zero, it
                                        // signals a pole at 1 with a1 = -1 - p, so the second pole
                                        // p = -1 - a1 must be positive for the logarithm.
                                        g = (1 + a1 + a2) / (b0 + b1);
                                        if (Math.Abs(g) < 0.001)
                                        {
                                            if (a1 >= -1) { k = 100000; t1 = 0; t2 = 0; error = "a1 wrong"; return; }
                                            typ = "IT1"; t1 = -t0L / Math.Log(-1 - a1); k = (b0 + b1) / t0L / (1 - a2);
                                        }
                                        else
                                        {
                                            k = 1 / g;
                                            g = a1 * a1 / 4 - a2;
                                            if (g < 0)
                                            {
                                                g2 = Math.Sqrt(a2);
                                                g1 = Math.Log(g2);
    											g2 = -a1 / 2 / g2;
                                                g = -1 / g1 * Math.Atan(Math.Sqrt(1 - g2 * g2) / g2);
                                                t1 = 1 / Math.Sqrt(1 + g * g);
                                                t2 = -g1 / t1 / t0L;
                                                typ = "PT2";
                                            }
                                            else
                                            {
                                                g2 = -a1 / 2 - Math.Sqrt(g);
                                                g1 = -a1 / 2 + Math.Sqrt(g);
                                                // Both real poles must be positive for the
                                                // logarithms. Otherwise typ is "nix", t1 and t2 stay
                                                // zero, and k keeps 1/g.
                                                if (g1 > 0 && g2 > 0)
                                                {
                                                    typ = "2PT1";
                                                    t1 = -t0L / Math.Log(g2);
                                                    t2 = -t0L / Math.Log(g1);
                                                }
                                                else typ = "nix";
                                            }
                                        }
                                    }
                                }
                            }
                            if (m > 2)
                            {
                                // For order three and above only the gain is formed, as in the b0
                                // branch.
                                double nenn = 0, zael = teta[(1) + m];
                                for (i = 1; i <= m; i++) { nenn = nenn + teta[i]; zael = zael + teta[i + m + 1]; }
                                if (Math.Abs(1 + nenn) < 1e-20) k = 1e20;
                                else k = zael / (1 + nenn);
                                typ = "m>2";
                            }
                        }
                    }
                }
                else { typ = "000"; k = 0; t1 = 0; t2 = 0; error = tetanotdefined; }
            }
        }
    };
}
