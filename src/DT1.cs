/*
 * Lag-lead block that draws its symbol from four points: a vertical line from point1 to point2,
 * then a curve through point2, point3 and point4. The points hold drawing-area coordinates. They
 * are set from the block corner in the positioned constructor, shifted by Move, and serialized
 * under their own keys.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
	/// <summary>
	/// Lag-lead block, type 5; its symbol is a jump at the left edge that decays to the bottom.
	/// </summary>
	[Serializable]
	public class DT1 : Block, ISerializable
	{
		private Point point1;
		private Point point2;
		private Point point3;
		private Point point4;

		public DT1()
		{
			_art = 5;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
			point3 = new Point(0, 0);
			point4 = new Point(0, 0);
			Initialize();
		}

		public DT1(int x, int y) : base(x, y)
		{
			_art = 5;
			// From corner (x, y), the line runs at x + 5 from y + 24 up to y + 2, and the curve
			// then falls to y + 23 at x + 48.
			point1 = new Point(x + 5, y + 24);
			point2 = new Point(x + 5, y + 2);
			point3 = new Point(x + 15, y + 17);
			point4 = new Point(x + 48, y + 23);
			Initialize();
		}

		public DT1(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
		{
			// These keys must match the ones written in GetObjectData, or GetValue throws while
			// loading.
			point1 = (Point)info.GetValue("DT1 point1", typeof(Point));
			point2 = (Point)info.GetValue("DT1 point2", typeof(Point));
			point3 = (Point)info.GetValue("DT1 point3", typeof(Point));
			point4 = (Point)info.GetValue("DT1 point4", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("DT1 point1", point1);
			info.AddValue("DT1 point2", point2);
			info.AddValue("DT1 point3", point3);
			info.AddValue("DT1 point4", point4);
		}

		public override int gli
		{
			get { return 5; }
		}

		public override string name
		{
			get { return "DT1"; }
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			Pen p = new Pen(Color.Black, 1);
			g.DrawLine(p, point1, point2);
			// A tension of 0.7 rounds the curve between its three points.
			g.DrawCurve(p, new Point[] { point2, point3, point4 }, 0.7f);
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
			point4.X += deltaX;
			point4.Y += deltaY;
		}
	}
}
