/*
 * Block that holds the working data of the "Fkl" element. This data includes time arrays of 512
 * values, complex and omega arrays of 257 values, a Frequenzgang, phase values and flags. Other
 * code reads and writes all of it through public properties. The custom serialization writes every
 * field under an "FKL " key and reads them back in the matching constructor. The block draws an
 * "Fkl" label at its own stored x and y, which Move shifts along with the block.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Numerics;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace RegCsharp
{
    [Serializable]
    public class Frequenzgang_Block : Block, ISerializable
    {
        /// <summary>
        /// Position of the label; Move keeps it with the block.
        /// </summary>
        private int x, y;
        private double endw;
        private bool init;

        public bool igl;
        private bool inifou;
        private int ogr;
        private int poi;
        private double phigr, phizus, phialt;
        private double anfst;
        /// <summary>
        /// The time arrays default to 512 values and the frequency arrays (cp, omegab, freq) to
        /// 257. The setters accept arrays of any length, so users of these properties should not
        /// rely on the defaults.
        /// </summary>
        private double[] zeitfu = new double[512];
        private double[] zeitfu1 = new double[512];
        private Complex[] cp = new Complex[257];
        private string filename = string.Empty;
        /// <summary>
        /// The parameterless Frequenzgang constructor gives 257 zeroed entries.
        /// </summary>
        private Frequenzgang freq = new Frequenzgang();
        private double[] omegab = new double[257];
        private double[] zeitfuNPKorr = new double[512];
        private double[] zeitfuNPnichtKorr = new double[512];
        private double kNichtKorr = 0.0d, kKorr = 0.0d;

        /// <summary>
        /// This constructor leaves x and y at 0, so the label is drawn near the origin until Move
        /// shifts it.
        /// </summary>
        public Frequenzgang_Block()
        {
            _art = (int)Type.Fkl;
            Initialize();
        }

        public Frequenzgang_Block(int _x, int _y)
            : base(_x, _y)
        {
            _art = (int)Type.Fkl;
            x = _x;
            y = _y;
            Initialize();
        }

        public double[] Omegab
        {
            get => omegab;
            set => omegab = value;
        }

        public Complex[] Cp
        {
            get => cp;
            set => cp = value;
        }

        public double Endw
        {
            get => endw;
            set => endw = value;
        }

        public bool Init
        {
            get => init;
            set => init = value;
        }

        public bool Igl
        {
            get => igl;
            set => igl = value;
        }

        public bool Inifou
        {
            get => inifou;
            set => inifou = value;
        }

        public int Ogr
        {
            get => ogr;
            set => ogr = value;
        }

        public int Poi
        {
            get => poi;
            set => poi = value;
        }

        public double Phigr
        {
            get => phigr;
            set => phigr = value;
        }

        public double Phizus
        {
            get => phizus;
            set => phizus = value;
        }

        public double Phialt
        {
            get => phialt;
            set => phialt = value;
        }

        public double Anfst
        {
            get => anfst;
            set => anfst = value;
        }

        public double[] Zeitfu
        {
            get => zeitfu;
            set => zeitfu = value;
        }

        public double[] Zeitfu1
        {
            get => zeitfu1;
            set => zeitfu1 = value;
        }

        public Frequenzgang Freq
        {
            get => freq;
            set => freq = value;
        }

        /// <summary>
        /// This property reads and replaces the array inside freq, so it throws
        /// NullReferenceException if Freq has been set to null.
        /// </summary>
        public Frequenzgang.complex[] FreqCom
        {
            get => freq.frequenzgang;
            set => freq.frequenzgang = value;
        }

        public string Filename
        {
            get => filename;
            set => filename = value;
        }

        //nichtKorr
        public double[] ZeitfuNPKorr
        {
            get => zeitfuNPKorr;
            set => zeitfuNPKorr = value;
        }

        public double[] ZeitfuNPnichtKorr
        {
            get => zeitfuNPnichtKorr;
            set => zeitfuNPnichtKorr = value;
        }

        public double KNichtKorr
        {
            get => kNichtKorr;
            set => kNichtKorr = value;
        }

        public double KKorr
        {
            get => kKorr;
            set => kKorr = value;
        }

        /// <summary>
        /// Returns the same type code that the constructors store in _art.
        /// </summary>
        public override int gli => (int)Type.Fkl;

        public Frequenzgang_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            //Get the values from info and assign them to the appropriate properties.
            x = (int)info.GetValue("FKL x", typeof(int));
            // Each key must have been written by GetObjectData, otherwise GetValue throws and the
            // block cannot be restored.
            y = (int)info.GetValue("FKL y", typeof(int));
            endw = (double)info.GetValue("FKL endw", typeof(double));
            init = (bool)info.GetValue("FKL init", typeof(bool));

            igl = (bool)info.GetValue("FKL igl", typeof(bool));
            inifou = (bool)info.GetValue("FKL inifou", typeof(bool));
            ogr = (int)info.GetValue("FKL ogr", typeof(int));
            poi = (int)info.GetValue("FKL poi", typeof(int));
            phigr = (double)info.GetValue("FKL phigr", typeof(double));
            phizus = (double)info.GetValue("FKL phizus", typeof(double));
            phialt = (double)info.GetValue("FKL phialt", typeof(double));
            anfst = (double)info.GetValue("FKL anfst", typeof(double));
            zeitfu = (double[])info.GetValue("FKL zeitfu", typeof(double[]));
            zeitfu1 = (double[])info.GetValue("FKL zeitfu1", typeof(double[]));
            cp = (Complex[])info.GetValue("FKL cp", typeof(Complex[]));
            filename = (string)info.GetValue("FKL filename", typeof(string));
            freq = (Frequenzgang)info.GetValue("FKL freq", typeof(Frequenzgang));
            omegab = (double[])info.GetValue("FKL omegab", typeof(double[]));
            // This must come after freq is read: the setter writes into the current freq, so
            // running it earlier would put the array into the default Frequenzgang, which freq
            // then replaces.
            FreqCom = (Frequenzgang.complex[])info.GetValue("FKL FreqCom", typeof(Frequenzgang.complex[]));

            // nichtKorr
            zeitfuNPKorr = (double[])info.GetValue("FKL zeitfuNPKorr", typeof(double[]));
            // The setter only assigns the field, so this is the same as assigning
            // zeitfuNPnichtKorr directly.
            ZeitfuNPnichtKorr = (double[])info.GetValue("FKL zeitfuNPnichtKorr", typeof(double[]));
            kNichtKorr = (double)info.GetValue("FKL kNichtKorr", typeof(double));
            kKorr = (double)info.GetValue("FKL kKorr", typeof(double));
        }

        public override void GetObjectData(
        SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            // Base data goes first; the deserializing constructor runs the base constructor before
            // reading these keys.
            info.AddValue("FKL x", x);
            info.AddValue("FKL y", y);
            info.AddValue("FKL endw", endw);
            info.AddValue("FKL init", init);

            info.AddValue("FKL igl", igl);
            info.AddValue("FKL inifou", inifou);
            info.AddValue("FKL ogr", ogr);
            info.AddValue("FKL poi", poi);
            info.AddValue("FKL phigr", phigr);
            info.AddValue("FKL phizus", phizus);
            info.AddValue("FKL phialt", phialt);
            info.AddValue("FKL anfst", anfst);
            info.AddValue("FKL zeitfu", zeitfu);
            info.AddValue("FKL zeitfu1", zeitfu1);
            info.AddValue("FKL cp", cp);
            info.AddValue("FKL filename", filename);
            info.AddValue("FKL freq", freq);
            info.AddValue("FKL omegab", omegab);
            // FreqCom is the array inside freq, so it is stored both inside "FKL freq" and under
            // its own key.
            info.AddValue("FKL FreqCom", FreqCom);

            // nichtKorr
            info.AddValue("FKL zeitfuNPKorr", zeitfuNPKorr);
            info.AddValue("FKL zeitfuNPnichtKorr", ZeitfuNPnichtKorr);
            info.AddValue("FKL kNichtKorr", kNichtKorr);
            info.AddValue("FKL kKorr", kKorr);
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // The label follows the stored x and y, not the rectangle. Because MoveHandleTo is not
            // overridden here, resizing the block leaves the label where it was.
            using (Font font = new Font("Arial", 10.0f)) g.DrawString("Fkl", font, Brushes.Black, x + 1, y + 3);
        }

        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
            // Keeps the label position in step with the rectangle that base.Move shifts.
            x += deltaX;
            y += deltaY;
        }
    }
}
