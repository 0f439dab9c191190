using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RegCsharp
{
    /// <summary>
    /// Summing junction
    /// </summary>
    [Serializable]
    public class Summierstelle : Shapes, ISerializable
    {
        /// <summary>
        /// circuit output point
        /// </summary>
        protected System.Drawing.Point auspoint;
        public System.Drawing.Point ausPoint
        {
            get { return auspoint; }
            set { auspoint = value; }
        }

        ///<summary>
        /// mark-points
        ///</summary>
        public override int HandleCount
        {
            get
            {
                return 4; 
            }
        }
        /// <summary>
        /// The field output is never read or written in this class.
        /// </summary>
        protected int output = 0;

        /// <summary>
        /// rectangle to be drawn
        /// </summary>
        protected Rectangle rect;

        /// <summary>
        /// constructor defaults
        /// </summary>
        public Summierstelle()
        {
            auspoint.X = 0;
            auspoint.Y = 0;
            // This 1 by 1 rectangle sits at the origin until the object is moved or rebuilt with
            // coordinates.
            rect = new Rectangle(auspoint.X, auspoint.Y, 1, 1);
        }

        /// <summary>
        /// constructor with parameters
        /// </summary>
        public Summierstelle(int xa, int ya)
        {
            auspoint.X = xa;
            auspoint.Y = ya;
            // A 9 by 9 rectangle centred on the output point, spanning 4 pixels on each side, so
            // for xa = 100 it covers x 96 to 104.
            rect = new Rectangle(auspoint.X - 4, auspoint.Y - 4, 9, 9);
        }

        /// <summary>
        /// deserialization constructor
        /// </summary>
        public Summierstelle(SerializationInfo info, StreamingContext ctxt)
        {
            // These keys must match the ones written in GetObjectData, or deserialization fails
            // for files already saved.
            auspoint = (System.Drawing.Point)info.GetValue("Sum Aus Point", typeof(Point));
            rect = (Rectangle)info.GetValue("Sum Rectangle", typeof(Rectangle));
        }

        /// <summary>
        /// does serialization
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // The key strings are part of the saved file format, so renaming them breaks loading
            // of older diagrams.
            info.AddValue("Sum Aus Point", auspoint);
            info.AddValue("Sum Rectangle", rect);
        }

        /// <summary>
        /// draws the symbol of a circle
        /// </summary>
        public override void Draw(Graphics g)
        {

            // Anti-aliasing stays switched on for the Graphics object after this call, so later
            // drawing on the same Graphics uses it too.
            g.SmoothingMode =  SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Black, 1);

            // The fill comes before the outline so that lines behind the junction are covered
            // while the border stays visible.
            g.FillEllipse(Brushes.White,rect);
            g.DrawEllipse(pen, rect);

            pen.Dispose();
        }

        /// <summary>
        /// returns the mark-points
        /// </summary>
        public override Point GetHandle(int handleNumber)
        {
            int x, y;
            // Integer division puts the centre of the 9-pixel rectangle at X + 4, which is the
            // output point.
            int xCenter = rect.X + rect.Width / 2;
            int yCenter = rect.Y + rect.Height / 2;

            x = rect.X;
            y = rect.Y;

            // Handles run clockwise from the top: 1 top, 2 right, 3 bottom, 4 left. Any other
            // number falls back to the top-left corner.
            switch (handleNumber)
            {
                case 1:
                    x = xCenter;
                    y = rect.Y;
                    break;
                case 2:
                    x = rect.Right;
                    y = yCenter;
                    break;
                case 3:
                    x = xCenter;
                    y = rect.Bottom;
                    break;
                case 4:
                    x = rect.X;
                    y = yCenter;
                    break;
            }
            return new Point(x, y);
        }

        /// <summary>
        /// searches for hit on mark points
        /// </summary>
        public override int HitTest(Point point)
        {
            // Handles are checked only while the junction is selected, so a handle hit (1 to 4)
            // takes priority over a body hit (0). A miss returns -1.
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if (PointInObject(point))
                return 0;
            return -1;
        }

        /// <summary>
        /// checks if the point lies within the rectangle of the summing point
        /// </summary>
        protected override bool PointInObject(Point point)
        {
            return rect.Contains(point);
        }

        /// <summary>
        /// allows also objects without exact boundaries for selection
        /// </summary>
        public override bool IntersectsWith(Rectangle rectangle)
        {
            return rect.IntersectsWith(rectangle);
        }

        /// <summary>
        /// moves the summing point
        /// </summary>
        public override void Move(int deltaX, int deltaY)
        {
            // The output point moves with the rectangle.
            rect.X += deltaX;
            rect.Y += deltaY;
            auspoint.X += deltaX;
            auspoint.Y += deltaY;
        }

        /// <summary>
        /// finds out if wirkungslinie's endpoint is within bounderies of summing point.
        /// </summary>
        public int wirkungsuchen(Wirkungslinie wirkung)
        {
            // The line counts as attached only when its end point hits the body. A hit on a handle
            // (1 to 4) or a miss returns 0, so a line numbered 0 cannot be told apart from no
            // match.
            if (this.HitTest(wirkung.EndPoint) == 0)
                return wirkung.Number;
            else return 0;
        }

        /// <summary>
        /// checks if branch is within bounderies of summing point.
        /// </summary>
        public bool VerSumCheck(System.Drawing.Point point)
        {
            // This returns false exactly when the point lies on the body, and true for a handle
            // hit or a miss.
            if (this.HitTest(point) == 0) return false;
            else return true;
        }

    }
}
