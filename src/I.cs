using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
	/// <summary>
	/// Integrating block, type 2; its symbol is a ramp from the lower left to the upper right
	/// corner.
	/// </summary>
	[Serializable]
	public class I : Block, ISerializable
	{
		private Point point1;
		private Point point2;

		public I()
		{
			_art = 2;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
			Initialize();
		}

		public I(int x, int y) : base(x, y)
		{
			_art = 2;
			// From corner (x, y), the ramp runs from (x, y + 24) to (x + 48, y), so a block at
			// (100, 50) draws from (100, 74) to (148, 50).
			point1 = new Point(x, y + 24);
			point2 = new Point(x + 48, y);
			Initialize();
		}

		public I(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
		{
			point1 = (Point)info.GetValue("I point1", typeof(Point));
			point2 = (Point)info.GetValue("I point2", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("I point1", point1);
			info.AddValue("I point2", point2);
		}

		public override int gli
		{
			get { return 2; }
		}

		public override string name
		{
			get { return "I"; }
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			Pen p = new Pen(Color.Black, 1);
			g.DrawLine(p, point1, point2);
			p.Dispose();
		}

		public override void Move(int deltaX, int deltaY)
		{
			// The points are absolute coordinates, so each one must shift by the same delta as the
			// block.
			base.Move(deltaX, deltaY);
			point1.X += deltaX;
			point1.Y += deltaY;
			point2.X += deltaX;
			point2.Y += deltaY;
		}
	}
}
