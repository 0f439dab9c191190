/*
 * Carries the settings that the DataTools chart conversions read for one load: data column, header
 * lines to skip, y scaling as factor*(y - offset), x delay, log x axis, separator, titles, legend
 * and phase wrap mode. The conversions write nbofpointslastcurve back.
 */
namespace RegCsharp
{
    /// <summary>
    /// Summary description for LoadOpt.
    /// </summary>
    public class LoadOpt
    {
        public int selectedCurve;
        public int IgnoreFirstLines;
        public double factor;
        public double offset;
        public double delay;
        public bool XaxisLog;
        public char separator;
        public string bottomtitle;
        public string legend;
        public string toptitle;
        public string phasewrap;
        public int nbofpointslastcurve;
        /// <summary>
        /// Sets the default load options.
        /// </summary>
        public void init()
        {
            // Without init, selectedCurve is 0, which every conversion rejects.
            selectedCurve = 1;
            IgnoreFirstLines = 0;
            factor = 1;
            offset = 0;
            delay = 0;
            XaxisLog = false;
            separator = ' ';
            bottomtitle = "";
            toptitle = "";
            legend = "";
            phasewrap = "no";
        }
    }
}
