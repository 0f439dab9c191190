/*
 * Block created with the characteristic-curve type code. Its gli reports a different type
 * depending on _t. Unlike the other blocks here, it has no custom serialization.
 */
using System;
using System.Drawing;

namespace RegCsharp
{
    public class Kennlinien_Block : Block
    {
        public Kennlinien_Block()
        {
            _art = (int)Type.Kennlinie;
            Initialize();
        }

        public Kennlinien_Block(int x, int y)
            : base(x, y)
        {
            _art = (int)Type.Kennlinie;
            Initialize();
        }

        /// <summary>
        /// gli never returns Kennlinie: _t exactly 0.0 gives Reg, and any other value, NaN
        /// included, gives Step.
        /// </summary>
        public override int gli =>
                _t == 0.0 ? (int)Type.Reg : (int)Type.Step;

        public override void Draw(Graphics g)
        {
            base.Draw(g);
        }

        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
        }
    }
}
