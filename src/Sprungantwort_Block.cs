/*
 * Diagram block of art 21, drawn with the label Sp_A, that stores a large working state. It holds
 * two 512-entry double arrays, a 257-entry Complex array, a Frequenzgang object, two more
 * 512-entry curves, a file name, and several flags, integers and doubles. Every field except the
 * position x and y is exposed through a plain get/set property. Array properties hand out and take
 * the live reference, so callers writing into a returned array change the block itself. Custom
 * serialization writes each field under a key beginning with SPA and reads it back under the same
 * key.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Numerics;

namespace RegCsharp
{
    /// <summary>
    /// Zusammenfassung für Sprungantwort_Block.
    /// </summary>
    [Serializable()]
    internal class Sprungantwort_Block : Block, ISerializable
    {

        int x;
        int y;
        double endw;
        bool init;
        /// <summary>
        /// Public both as a field and through Igl; both name the same storage.
        /// </summary>
        public bool igl;
        bool inifou;
        int ogr;
        int poi;
        double phigr;
        double phizus;
        double phialt;
        double anfst;
        double[] zeitfu = new double[512];
        double[] zeitfu1 = new double[512];
        /// <summary>
        /// 256 + 1 entries, so indexes run 0..256.
        /// </summary>
        Complex[] cp = new Complex[256 + 1];
        /// <summary>
        /// Starts empty and is saved and restored with the rest of the state.
        /// </summary>
        string filename = string.Empty;
        int glaettungNuD = 0;
        /// <summary>
        /// FreqCom reads and writes this object's frequenzgang array, so assigning Freq also
        /// changes what FreqCom returns.
        /// </summary>
        Frequenzgang freq = new Frequenzgang();
        double[] kurveGlatt = new double[512];
        double[] kurveRausch = new double[512];

        /// <summary>
        /// _art is set before Initialize in both constructors.
        /// </summary>
        public Sprungantwort_Block()
        {
            this._art = 21;//Sprungantwortfunktion
            Initialize();
        }

        public Sprungantwort_Block(int _x, int _y)
            : base(_x, _y)
        {
            this._art = 21;//Sprungantwortfunktion
            this.x = _x;
            this.y = _y;
            Initialize();
        }

        /// <summary>
        /// Returns and accepts the array itself, not a copy.
        /// </summary>
        public Complex[] Cp
        {
            get { return this.cp; }
            set { this.cp = value; }
        }

        public double Endw
        {
            get { return this.endw; }
            set { this.endw = value; }
        }

        public bool Init
        {
            get { return this.init; }
            set { this.init = value; }
        }

        public bool Igl
        {
            get { return this.igl; }
            set { this.igl = value; }
        }

        public bool Inifou
        {
            get { return this.inifou; }
            set { this.inifou = value; }
        }

        public int Ogr
        {
            get { return this.ogr; }
            set { this.ogr = value; }
        }
        public int Poi
        {
            get { return this.poi; }
            set { this.poi = value; }
        }

        public double Phigr
        {
            get { return this.phigr; }
            set { this.phigr = value; }
        }

        public double Phizus
        {
            get { return this.phizus; }
            set { this.phizus = value; }
        }

        public double Phialt
        {
            get { return this.phialt; }
            set { this.phialt = value; }
        }

        public double Anfst
        {
            get { return this.anfst; }
            set { this.anfst = value; }
        }

        public double[] Zeitfu
        {
            get { return this.zeitfu; }
            set { this.zeitfu = value; }
        }

        public double[] Zeitfu1
        {
            get { return this.zeitfu1; }
            set { this.zeitfu1 = value; }
        }

        public Frequenzgang Freq
        {
            get { return this.freq; }
            set { this.freq = value; }
        }

        /// <summary>
        /// Pass-through to freq.frequenzgang; if freq is null both accessors throw
        /// NullReferenceException.
        /// </summary>
        public Frequenzgang.complex[] FreqCom
        {
            get { return this.freq.frequenzgang; }
            set { this.freq.frequenzgang = value; }
        }

        public string Filename
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

        public double[] KurveGlatt
        {
            get { return this.kurveGlatt; }
            set { this.kurveGlatt = value; }
        }

        public double[] KurveRausch
        {
            get { return this.kurveRausch; }
            set { this.kurveRausch = value; }
        }

        public int GlaettungNuD
        {
            get { return this.glaettungNuD; }
            set { this.glaettungNuD = value; }
        }

        /// <summary>
        /// Get-Methode : block art number
        /// </summary>
        public override int gli
        {
            // Fixed at 21, the same value the constructors assign to _art.
            get
            {
                return 21;
            }
        }

        // _*_Custom Serialization Start
        public Sprungantwort_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // Field initializers run before this body, so each field starts at its default and is
            // then replaced; a key missing from the stream makes GetValue throw
            // SerializationException.
            this.x = (int)info.GetValue("SPA x", typeof(int));
            this.y = (int)info.GetValue("SPA y", typeof(int));
            this.endw = (double)info.GetValue("SPA endw", typeof(double));
            this.init = (bool)info.GetValue("SPA init", typeof(bool));
            this.igl = (bool)info.GetValue("SPA igl", typeof(bool));
            this.inifou = (bool)info.GetValue("SPA inifou", typeof(bool));
            this.ogr = (int)info.GetValue("SPA ogr", typeof(int));
            this.poi = (int)info.GetValue("SPA poi", typeof(int));
            this.phigr = (double)info.GetValue("SPA phigr", typeof(double));
            this.phizus = (double)info.GetValue("SPA phizus", typeof(double));
            this.phialt = (double)info.GetValue("SPA phialt", typeof(double));
            this.anfst = (double)info.GetValue("SPA anfst", typeof(double));
            this.zeitfu = (double[])info.GetValue("SPA zeitfu", typeof(double[]));
            this.zeitfu1 = (double[])info.GetValue("SPA zeitfu1", typeof(double[]));
            this.cp = (Complex[])info.GetValue("SPA cp", typeof(Complex[]));
            this.filename = (string)info.GetValue("SPA filename", typeof(string));
            // freq must be restored before FreqCom: FreqCom writes into whatever freq holds, so
            // the reverse order would put the saved array into the default object that freq then
            // replaces.
            this.freq = (Frequenzgang)info.GetValue("SPA freq", typeof(Frequenzgang));
            this.FreqCom = (Frequenzgang.complex[])info.GetValue("SPA FreqCom", typeof(Frequenzgang.complex[]));
            this.kurveGlatt = (double[])info.GetValue("SPA kurveGlatt", typeof(double[]));
            this.kurveRausch = (double[])info.GetValue("SPA kurveRausch", typeof(double[]));
            this.glaettungNuD = (int)info.GetValue("SPA glaettungNuD", typeof(int));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("SPA x", this.x);
            info.AddValue("SPA y", this.y);
            info.AddValue("SPA endw", this.endw);
            info.AddValue("SPA init", this.init);
            info.AddValue("SPA igl", this.igl);
            info.AddValue("SPA inifou", this.inifou);
            info.AddValue("SPA ogr", this.ogr);
            info.AddValue("SPA poi", this.poi);
            info.AddValue("SPA phigr", this.phigr);
            info.AddValue("SPA phizus", this.phizus);
            info.AddValue("SPA phialt", this.phialt);
            info.AddValue("SPA anfst", this.anfst);
            info.AddValue("SPA zeitfu", this.zeitfu);
            info.AddValue("SPA zeitfu1", this.zeitfu1);
            info.AddValue("SPA cp", this.cp);
            info.AddValue("SPA filename", this.filename);
            info.AddValue("SPA freq", this.freq);
            // Saved separately from freq and read through the property from freq's current array.
            info.AddValue("SPA FreqCom", this.FreqCom);
            info.AddValue("SPA kurveGlatt", this.kurveGlatt);
            info.AddValue("SPA kurveRausch", this.kurveRausch);
            info.AddValue("SPA glaettungNuD", this.glaettungNuD);
        }

        #region public methods
        /// <summary>
        /// Draws the base block, then the label 1,3 pixels in from the stored corner; the Font is
        /// disposed right after.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            using (Font font = new Font("Arial", 10)) g.DrawString("Sp_A", font, Brushes.Black, x + 1, y + 3);
        }

        /// <summary>
        /// Keeps the local x, y copy used by Draw in step with the base position.
        /// </summary>
        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
            this.x += deltaX;
            this.y += deltaY;
        }
        #endregion public methods
    } // public class
}
