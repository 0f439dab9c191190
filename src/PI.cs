/*
 * Draws the symbol as a polyline of three absolute points taken from the block origin. The points
 * are serialized under the "PI pointN" keys and shifted by Move together with the base.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
	/// <summary>
	/// Proportional-integral block, type 6; its symbol is a step followed by a ramp.
	/// </summary>
	[Serializable]
	public class PI : Block, ISerializable
	{
		private Point point1;
		private Point point2;
		private Point point3;

		public PI()
		{
			_art = 6;
			// Points built here stay at the origin. Since only Move changes them, a block made
			// this way draws its symbol relative to (0, 0).
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
			point3 = new Point(0, 0);
			Initialize();
		}

		public PI(int x, int y) : base(x, y)
		{
			_art = 6;
			// For a block at (100, 50) the points are (105, 74), (105, 64) and (148, 52). The line
			// steps up at the left, then ramps up to the top right.
			point1 = new Point(x + 5, y + 24);
			point2 = new Point(x + 5, y + 14);
			point3 = new Point(x + 48, y + 2);
			Initialize();
		}

		public PI(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
		{
			// These keys must match GetObjectData.
			point1 = (Point)info.GetValue("PI point1", typeof(Point));
			point2 = (Point)info.GetValue("PI point2", typeof(Point));
			point3 = (Point)info.GetValue("PI point3", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("PI point1", point1);
			info.AddValue("PI point2", point2);
			info.AddValue("PI point3", point3);
		}

		public override int gli
		{
			get { return 6; }
		}

		public override string name
		{
			get { return "PI"; }
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			Pen p = new Pen(Color.Black, 1);
			g.DrawLines(p, new Point[] { point1, point2, point3 });
			p.Dispose();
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
	}
}
