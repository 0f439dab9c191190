/*
 * Draws a block as a smooth curve through four stored points that rises to a peak, dips and levels
 * out at the right. The points are set relative to the block's origin, saved and restored under
 * matching keys by the serialization pair, and shifted with the base rectangle by Move. The type
 * code and gli are both 8.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace RegCsharp
{	
	[Serializable]
    public class PT2 : Block, ISerializable
	{
		private Point point1;
		private Point point2;
		private Point point3;
        private Point point4;

		public PT2()
		{
			_art = 8;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
            point3 = new Point(0, 0);
            point4 = new Point(0, 0);
			Initialize();
		}

		public PT2(int x, int y) : base(x, y)
		{
			_art = 8;
			// Example: at (100, 50) the points are (100, 74), (115, 53), (130, 65) and (148, 60);
			// smaller y is higher on screen, so the second point is the peak.
			point1 = new Point(x, y+24);
			point2 = new Point(x+15, y+3);
            point3 = new Point(x + 30, y + 15);
			point4 = new Point(x+48, y+10);
			Initialize();
		}  

        public PT2(SerializationInfo info, StreamingContext ctxt) : base(info,ctxt)
		{			
            point1 = (Point)info.GetValue("point1", typeof(Point));
            point2 = (Point)info.GetValue("point2", typeof(Point));
            point3 = (Point)info.GetValue("point3", typeof(Point));
			point4 = (Point)info.GetValue("point4", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			// These keys must match the ones read in the serialization constructor, because
			// GetValue throws when a key is missing.
			info.AddValue("point1",point1);
			info.AddValue("point2",point2);
	        info.AddValue("point3",point3);
			info.AddValue("point4",point4);
		}

        public override int gli
		{		// Anzahl der belegten Glieder
			get
			{return 8;
			}
		}

        public override string name
        {
            get
            {
                return "PT2";
            }
        }

        public override void Draw(Graphics g)
		{
			base.Draw(g);
            Pen p = new Pen(Color.Black, 1);

            Point[] points = new Point[] { point1, point2, point3, point4 };

            g.DrawCurve(p, points);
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
