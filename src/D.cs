/*
 * Defines a block that draws an L-shaped line inside its rectangle, on top of the base block
 * drawing. Three corner points carry the shape. The positioned constructor places them relative to
 * the block origin. Move shifts them by the same delta as the block, and MoveHandleTo recomputes
 * them from the resized rectangle. Serialization stores them under keys starting with "D ", after
 * the base data.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
    [Serializable]
    public class D : Block, ISerializable
    {
        /// <summary>
        /// point1 to point2 is the vertical stroke and point2 to point3 the horizontal one, so
        /// point2 is the shared corner.
        /// </summary>
        private Point point1;
        private Point point2;
        private Point point3;

        public D()
        {
            _art = (int)Type.D;
            point1 = new Point(0, 0);
            point2 = new Point(0, 0);
            point3 = new Point(0, 0);
            Initialize();
        }

        public D(int x, int y)
            : base(x, y)
        {
            _art = (int)Type.D;
            // Example: a block at (100, 40) gets corners (105, 40), (105, 59) and (148, 59), a
            // stroke down 19 pixels and then right 43 pixels.
            point1 = new Point(x + 5, y);
            point2 = new Point(x + 5, y + 19);
            point3 = new Point(x + 48, y + 19);
            Initialize();
        }

        public D(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // These keys must match the ones written in GetObjectData exactly, because a missing
            // key makes GetValue throw.
            point1 = (Point)info.GetValue("D point1", typeof(Point));
            point2 = (Point)info.GetValue("D point2", typeof(Point));
            point3 = (Point)info.GetValue("D point3", typeof(Point));
        }

        public override void GetObjectData(
        SerializationInfo info, StreamingContext ctxt)
        {
            // Base data is written first, and the deserializing constructor also runs the base
            // constructor before reading the three points.
            base.GetObjectData(info, ctxt);
            info.AddValue("D point1", point1);
            info.AddValue("D point2", point2);
            info.AddValue("D point3", point3);
        }

        public override int gli => (int)Type.D;

        public override string name => "D";

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            Pen blk = new Pen(Color.Black, 1);
            g.DrawLine(blk, point1, point2);
            g.DrawLine(blk, point2, point3);
            blk.Dispose();
        }

        public override void Move(int deltaX, int deltaY)
        {
            base.Move(deltaX, deltaY);
            point1.X += deltaX;
            point1.Y += deltaY;
            point2.X += deltaX;
            point2.Y += deltaY;
            point3.X += deltaX;
            point3.Y += deltaY;
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            base.MoveHandleTo(point, handleNumber);
            // The corners are rebuilt from the new rectangle instead of shifted, keeping 5 pixels
            // in from the left and 5 above the bottom; a rectangle at (100, 40) sized 48 by 24
            // gives (105, 40), (105, 59), (148, 59).
            point1.X = rectangle.X + 5;
            point1.Y = rectangle.Y;
            point2.X = rectangle.X + 5;
            point2.Y = rectangle.Y + rectangle.Height - 5;
            point3.X = rectangle.X + rectangle.Width;
            point3.Y = rectangle.Y + rectangle.Height - 5;
        }
    }
}
