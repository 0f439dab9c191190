using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace RegCsharp
{	[Serializable]
	public class P : Block, ISerializable
	{
		/// <summary>
		/// Proportional block, type 1; its symbol is a horizontal line 7 pixels below the top edge.
		/// </summary>
		private Point point1;
		private Point point2;
        public P()
		{
			_art = 1;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);

			Initialize();
		}

		public P(int x, int y) : base(x, y)
		{
			_art = 1;
			point1 = new Point(x, y+7);
			point2 = new Point(x+48, y+7);

			Initialize();
		}  
		
		/// <summary>
		/// The keys carry a "P " prefix, unlike PT1 and PT2, and must stay identical to those
		/// written in GetObjectData.
		/// </summary>
		public P(SerializationInfo info1, StreamingContext ctxt): base(info1,ctxt)
		{		
			point1 = (Point)info1.GetValue("P point1", typeof(Point));
			point2 = (Point)info1.GetValue("P point2", typeof(Point));
		}
		public override void GetObjectData(SerializationInfo info1, StreamingContext ctxt)
		{
			base.GetObjectData(info1, ctxt);
			info1.AddValue("P point1", point1);
			info1.AddValue("P point2", point2);
		}

        /// <summary>
        /// A pure gain occupies exactly one element.
        /// </summary>
        public override int gli
		{		// Anzahl der belegten Glieder
			get
			{return 1;
			}
		}

        public override string name
        {get
        {return "P";
        }}
        public override void Draw(Graphics g)
		{
			base.Draw(g);
            Pen p = new Pen(Color.Black, 1);
			g.DrawLine(p, point1, point2);
            p.Dispose();
		}

		public override void Move(int deltaX, int deltaY)
		{
			base.Move(deltaX, deltaY);
			point1.X += deltaX;
			point1.Y += deltaY;
			point2.X += deltaX;
			point2.Y += deltaY;
		}

		/// <summary>
		/// After the base class resizes the rectangle, the line is rebuilt from it: it runs from
		/// the left to the right edge and keeps a 7-pixel offset from the top.
		/// </summary>
		public override void MoveHandleTo(Point point, int handleNumber)
		{
			base.MoveHandleTo(point, handleNumber);
			point1.X = rectangle.X;
			point1.Y = rectangle.Y+7;
			point2.X = rectangle.X+rectangle.Width;
			point2.Y = point1.Y;
		}
	}
}
