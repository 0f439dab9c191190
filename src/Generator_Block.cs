/*
 * Signal source block with no fields of its own. Serialization only passes through to the base
 * class. The fu, t, k and t2 values edited by the FunktionGenerator dialog are inherited. Draw
 * adds a "Gen" label placed relative to the base rectangle, so the label follows any move or
 * resize without extra bookkeeping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace RegCsharp
{
    /// <summary>
    /// 	Das Signalquellenelement
    /// </summary>
    /// 
    [Serializable]
    public class Generator_Block : Block, ISerializable
    {
        public Generator_Block()
        {
            _art = (int)Type.Generator;
            Initialize();
        }

        public Generator_Block(int x, int y)
            : base(x, y)
        {
            _art = (int)Type.Generator;
            Initialize();
        }

        public override int gli => (int)Type.Generator;

        public override string name => "Gen";

        /// <summary>
        /// Required for ISerializable even though there is nothing extra to read; all state is
        /// restored by the base constructor.
        /// </summary>
        public Generator_Block(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        public override void GetObjectData(
        SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // The label is placed from the rectangle rather than from stored coordinates, which is
            // why Move needs no work of its own.
            using (Font font = new Font("Arial", 13.0f)) g.DrawString("Gen", font, Brushes.Black, rectangle.X + 5, rectangle.Y + 3);
        }

        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
        }
    }
}
