/*
 * Draws the symbol as a polyline of four points held in absolute drawing coordinates. The points
 * are built from the block origin, saved under the "PD pointN" keys and shifted by Move together
 * with the base rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
	/// <summary>
	/// Proportional-derivative block, type 7; its symbol is a spike at the left edge that falls
	/// back to a constant level.
	/// </summary>
	[Serializable]
	public class PD : Block, ISerializable
	{
		private Point point1;
		private Point point2;
		private Point point3;
		private Point point4;

		public PD()
		{
			_art = 7;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
			point3 = new Point(0, 0);
			point4 = new Point(0, 0);
			Initialize();
		}

		public PD(int x, int y) : base(x, y)
		{
			_art = 7;
			// For a block at (100, 50) the points are (105, 74), (105, 52), (109, 64) and (148,
			// 64). The line rises at the left, falls back to the middle and then runs right.
			point1 = new Point(x + 5, y + 24);
			point2 = new Point(x + 5, y + 2);
			point3 = new Point(x + 9, y + 14);
			point4 = new Point(x + 48, y + 14);
			Initialize();
		}

		public PD(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
		{
			// These keys must match the ones GetObjectData writes, or loading a saved diagram
			// fails.
			point1 = (Point)info.GetValue("PD point1", typeof(Point));
			point2 = (Point)info.GetValue("PD point2", typeof(Point));
			point3 = (Point)info.GetValue("PD point3", typeof(Point));
			point4 = (Point)info.GetValue("PD point4", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("PD point1", point1);
			info.AddValue("PD point2", point2);
			info.AddValue("PD point3", point3);
			info.AddValue("PD point4", point4);
		}

		public override int gli
		{
			get { return 7; }
		}

		public override string name
		{
			get { return "PD"; }
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			Pen p = new Pen(Color.Black, 1);
			g.DrawLines(p, new Point[] { point1, point2, point3, point4 });
			p.Dispose();
		}

		public override void Move(int deltaX, int deltaY)
		{
			// The points are absolute, so without these offsets the symbol would stay behind when
			// the block is dragged.
			base.Move(deltaX, deltaY);
			point1.X += deltaX;
			point1.Y += deltaY;
			point2.X += deltaX;
			point2.Y += deltaY;
			point3.X += deltaX;
			point3.Y += deltaY;
			point4.X += deltaX;
			point4.Y += deltaY;
		}
	}
}
