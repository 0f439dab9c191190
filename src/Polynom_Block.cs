/*
 * Diagram block holding polynomial coefficients a and b with nz and nn. It comes in a continuous
 * variant (art 17, label Poly, gli 17) or a sampled one (art 18, label A_Poly, gli 9), chosen by
 * the abtast flag. The constructor sets _art before Initialize, which reads _art to pick the
 * default coefficients, so that order must stay. Serialization saves the position, the variant
 * flag, a, b, nz, nn and delay. xe_, yz, yn, T0cnt and OrderCnt are not saved and start from their
 * initial values after loading.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
    /// <summary>
    /// Zusammenfassung für Polynom_Block.
    /// </summary>
    [Serializable()]
    public class Polynom_Block : Block, ISerializable
    {

        int x;
        int y;
        /// <summary>
        /// Set only in the constructors; chooses gli and the label text.
        /// </summary>
        bool abtastpolynom;
        /// <summary>
        /// Length of all five arrays, so indexes run 0..99.
        /// </summary>
        public const int polymaxgrad = 100;
        public int nz;
        public int nn;
        public Double[] a = new Double[polymaxgrad];
        public Double[] b = new Double[polymaxgrad];
        public Double[] xe_ = new Double[polymaxgrad];
        public Double[] yz = new Double[polymaxgrad];
        public Double[] yn = new Double[polymaxgrad];

        public int T0cnt = 0;
        public int OrderCnt = 0;
        public int delay = 0;

        #region constructors
        public Polynom_Block()
        {
            Initialize();
        }

        public Polynom_Block(int x, int y, Boolean abtast)
            : base(x, y)
        {
            if (abtast)
            {
                _art = 18;
            }
            else
            {
                _art = 17;
            }
            abtastpolynom = abtast;
            this.x = x;
            this.y = y;
            Initialize();
        }

        // _*_Custom Serialization Start
        public Polynom_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            this.x = (int)info.GetValue("x", typeof(int));
            this.y = (int)info.GetValue("y", typeof(int));
            this.abtastpolynom = (bool)info.GetValue("abtastpolynom", typeof(bool));
            // Initialize is not called here; a and b come back with their saved length and
            // contents.
            this.a = (Double[])info.GetValue("a", typeof(Double[]));
            this.b = (Double[])info.GetValue("b", typeof(Double[]));
            this.nz = (int)info.GetValue("nz", typeof(int));
            this.nn = (int)info.GetValue("nn", typeof(int));
            this.delay = (int)info.GetValue("delay", typeof(int));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("x", this.x);
            info.AddValue("y", this.y);
            info.AddValue("abtastpolynom", this.abtastpolynom);
            info.AddValue("a", this.a);
            info.AddValue("b", this.b);
            info.AddValue("nz", this.nz);
            info.AddValue("nn", this.nn);
            info.AddValue("delay", this.delay);

        }
        #endregion constructors

        /// <summary>
        /// Get-Methode
        /// </summary>
        public override int gli
        {
            get
            {
                // gli follows abtastpolynom while name follows _art; both agree when the block is
                // built through the positioned constructor.
                if (abtastpolynom)
                {
                    return 9;
                }
                else
                {
                    return 17;
                }
            }
        }

        public override string name
        {
            get
            {
                // Any art other than 17 reports A_Poly.
                if (this._art == 17) return "Poly";
                else return "A_Poly";
            }
        }

        #region public methods
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // The label comes from abtastpolynom; the sampled label is placed 3 pixels in, the
            // other 1.
            if (abtastpolynom)
                using (Font font = new Font("Arial", 10)) g.DrawString("A_Poly", font, Brushes.Black, x + 3, y + 3);
            else
                using (Font font = new Font("Arial", 10)) g.DrawString("Poly", font, Brushes.Black, x + 1, y + 3);
        }

        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
            x += deltaX;
            y += deltaY;
        }
        #endregion public methods

        #region protected and private methods
        protected override void Initialize()
        {
            base.Initialize();
            nn = 1;
            // Continuous default: nz 0, nn 1, a = [1], b = [1, 0.1]. Sampled default: nz 1, nn 1,
            // a = [0.25, 0.25], b = [1, -0.5]. For any other art only nn is set.
            if (this._art == 17)
            {
                nz = 0;
                a[0] = 1d;
                b[0] = 1d;
                b[1] = 0.1d;
            }
            else if (this._art == 18)
            {
                nz = 1;
                a[0] = 0.25d;
                a[1] = 0.25d;
                b[0] = 1d;
                b[1] = -0.5d;
            }
        }
        #endregion protected and private methods
    } // public class
}
