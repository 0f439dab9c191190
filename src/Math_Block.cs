using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
    /// <summary>
    /// Mathematical function, type 11; fu chooses the function (1 division, 2 root of a positive
    /// operand, 3 root of a negative operand, 4 sine, 5 cosine). For a frequency response the
    /// function is linearised at its operating point t, with the slope kept in d.
    /// </summary>
    [Serializable]
    public class Math_Block : Block, ISerializable
    {
        /// <summary>
        /// The functions by fu - 1, as drawn in the block and offered by DrawArea.MathForm.
        /// </summary>
        public static readonly string[] Functions = { "K/x", "K√x", "K√|x|", "sin Kx", "cos Kx" };

        public Math_Block()
        {
            _art = (int)Type.Reg;
            Initialize();
        }

        public Math_Block(int x, int y)
            : base(x, y)
        {
            _art = (int)Type.Reg;
            Initialize();
        }

        public Math_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        public override int gli => (int)Type.Reg;

        public override string name => "Math";

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            using (Font font = new Font("Arial", 9.0f)) g.DrawString(Functions[fu - 1], font, Brushes.Black, rectangle.X + 2, rectangle.Y + 4);
        }
    }
}
