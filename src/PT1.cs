/*
 * Draws a block as a curve through three stored points, rising from the lower left to the upper
 * right of the block, with type code 4. The points are placed relative to the block's origin on
 * construction, saved and restored under matching keys by the serialization pair, and shifted
 * together with the base rectangle by Move.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace RegCsharp
{	
	[Serializable]
	public class PT1 : Block, ISerializable
	{
		private Point point1;
		private Point point2;
		private Point point3;

		public PT1()
		{
			_art = 4;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
            point3 = new Point(0, 0);

			Initialize();
		}

		public PT1(int x, int y) : base(x, y)
		{
			_art = 4;
			// Example: at (100, 50) the curve starts at (100, 74), bends through (116, 57) and
			// ends at (148, 52); smaller y is higher on screen.
			point1 = new Point(x, y+24);
			point2 = new Point(x+48, y+2);
            point3 = new Point(x+16, y + 7);

			Initialize();
		}  

		public PT1(SerializationInfo info, StreamingContext ctxt) : base(info,ctxt)
		{			
            point1 = (Point)info.GetValue("point1", typeof(Point));
            point2 = (Point)info.GetValue("point2", typeof(Point));
            point3 = (Point)info.GetValue("point3", typeof(Point));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("point1",point1);
			info.AddValue("point2",point2);
	        info.AddValue("point3",point3);

		}

        /// <summary>
        /// Whenever T is nonzero this returns 4, the same value as the type code.
        /// </summary>
        public override int gli
		{		// Anzahl der belegten Glieder
			get
			{ if (_t == 0) return 1; // Wenn T=0, wird P-Glied verwendet
              else return 4;
			}
		}

        public override string name
        {get
            {return "PT1";
            }
        }
        public override void Draw(Graphics g)
		{
			base.Draw(g);
            Pen p = new Pen(Color.Black, 1);
            // The order is start, bend, end rather than field order; tension 0.7 bends the curve
            // more than DrawCurve's default of 0.5.
            Point[] points= new Point[] {point1,point3,point2 };

            g.DrawCurve(p, points, 0.7f);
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
