/*
 * Diagram block of art 13, drawn with the label MPkt, that holds three parallel ten-slot arrays
 * x_au, x_ab and y_lev together with nmax. Initialize sets nmax to 1 and y_lev[0] to 0, sets slot
 * 1 to x_au 0.1, x_ab -0.1 and y_lev 10, and sets grenze to 1e30. The serialization constructor
 * and GetObjectData save and restore the position, nmax and the three arrays under the same keys.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
    /// <summary>
    /// Zusammenfassung für MehrPunkt_Block.
    /// </summary>
    [Serializable()]
    public class MehrPunkt_Block : Block, ISerializable
    {

        /// <summary>
        /// Local copy of the block corner, used only to place the label; Move keeps it in step with
        /// the base position.
        /// </summary>
        int x;
        int y;
        /// <summary>
        /// Length of each array, so valid indexes are 0..9.
        /// </summary>
        public const int polymaxgrad = 10;
        public int nmax;
        public Double[] x_au = new Double[polymaxgrad];
        public Double[] x_ab = new Double[polymaxgrad];
        public Double[] y_lev = new Double[polymaxgrad];
        /// <summary>
        /// Not serialized, so it is 0 again after loading.
        /// </summary>
        public int n1 = 0;

        #region constructors
        public MehrPunkt_Block()
        {
            Initialize();
        }

        public MehrPunkt_Block(int x, int y, bool abtast)
            : base(x, y)
        {
            _art = 13;
            this.x = x;
            this.y = y;
            Initialize();
        }

        // _*_Custom Serialization Start
        public MehrPunkt_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // Keys must match GetObjectData; Initialize is not called here, so the arrays come
            // back with their saved contents and length.
            this.x = (int)info.GetValue("x", typeof(int));
            this.y = (int)info.GetValue("y", typeof(int));
            this.nmax = (int)info.GetValue("nmax", typeof(int));
            this.x_au = (Double[])info.GetValue("x_au", typeof(Double[]));
            this.x_ab = (Double[])info.GetValue("x_ab", typeof(Double[]));
            this.y_lev = (Double[])info.GetValue("y_lev", typeof(Double[]));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("x", this.x);
            info.AddValue("y", this.y);
            info.AddValue("nmax", this.nmax);
            info.AddValue("x_au", this.x_au);
            info.AddValue("x_ab", this.x_ab);
            info.AddValue("y_lev", this.y_lev);



        }
        #endregion constructors

        /// <summary>
        /// Get-Methode
        /// </summary>
        public override int gli
        {
            get
            {
                return 1;
            }
        }

        public override string name
        {
            get
            {
                return "MPkt";
            }
        }

        #region public methods
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            using (Font font = new Font("Arial", 10)) g.DrawString("MPkt", font, Brushes.Black, x + 1, y + 3);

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
            nmax = 1;
            y_lev[0] = 0d;
            x_au[1] = 0.1d;
            x_ab[1] = -0.1d;
            y_lev[1] = 10d;
            grenze = 1.0e+30;
        }

        #endregion protected and private methods
    }
}
