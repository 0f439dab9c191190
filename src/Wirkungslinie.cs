using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Signal line, horizontal or vertical on the 24 x 12 grid, with an arrow at its end. ri is the
    /// direction (1 right, 2 down, 3 left, 4 up), minus negates the signal, knr numbers an open
    /// input (71 and up). Handle 1 is the start, handle 2 the end.
    /// </summary>
    [Serializable]
    public class Wirkungslinie : Shapes, ISerializable
    {
        private Point startPoint;
        private Point endPoint;
        private int _ri;
        private bool _minus;
        private int _knr;

        public Wirkungslinie(int x1, int y1, int x2, int y2)
        {
            startPoint = new Point(x1, y1);
            endPoint = new Point(x2, y2);
            Normalize();
        }

        public Wirkungslinie(SerializationInfo info, StreamingContext ctxt)
        {
            startPoint = (Point)info.GetValue("W Start", typeof(Point));
            endPoint = (Point)info.GetValue("W End", typeof(Point));
            _ri = (int)info.GetValue("W ri", typeof(int));
            _minus = (bool)info.GetValue("W minus", typeof(bool));
            _knr = (int)info.GetValue("W knr", typeof(int));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("W Start", startPoint);
            info.AddValue("W End", endPoint);
            info.AddValue("W ri", _ri);
            info.AddValue("W minus", _minus);
            info.AddValue("W knr", _knr);
        }

        #region properties
        public Point StartPoint
        {
            get { return startPoint; }
        }

        public Point EndPoint
        {
            get { return endPoint; }
        }

        public int StartPointX
        {
            set { startPoint.X = value; }
        }

        public int EndPointX
        {
            set { endPoint.X = value; }
        }

        public int ri
        {
            get { return _ri; }
        }

        public bool minus
        {
            get { return _minus; }
            set { _minus = value; }
        }

        public int knr
        {
            get { return _knr; }
            set { _knr = value; }
        }

        public override int HandleCount
        {
            get { return 2; }
        }
        #endregion

        public override void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Black, 1);
            g.DrawLine(pen, startPoint, endPoint);

            // arrow head at the end, pointing along the line
            int dx = Math.Sign(endPoint.X - startPoint.X), dy = Math.Sign(endPoint.Y - startPoint.Y);
            Point[] arrow = {
                endPoint,
                new Point(endPoint.X - 8 * dx - 3 * dy, endPoint.Y - 8 * dy - 3 * dx),
                new Point(endPoint.X - 8 * dx + 3 * dy, endPoint.Y - 8 * dy + 3 * dx) };
            g.FillPolygon(Brushes.Black, arrow);

            // minus sign beside the line before the arrow: above a horizontal, left of a vertical line
            if (_minus)
            {
                int mx = dx != 0 ? endPoint.X - 14 * dx : endPoint.X - 8;
                int my = dx != 0 ? endPoint.Y - 7 : endPoint.Y - 14 * dy;
                g.DrawLine(new Pen(Color.Black, 2), mx - 4, my, mx + 4, my);
            }
            if (_knr > 0)
                using (Font font = new Font("Arial", 8)) g.DrawString(_knr.ToString(), font, Brushes.Blue, startPoint.X, startPoint.Y - 14);
            pen.Dispose();
        }

        public override Point GetHandle(int handleNumber)
        {
            return handleNumber == 2 ? endPoint : startPoint;
        }

        /// <summary>
        /// A handle number while selected, 0 on the line between its ends, -1 elsewhere. The ends
        /// themselves are not on the line, so that lines can meet there (a bend).
        /// </summary>
        public override int HitTest(Point point)
        {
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

        protected override bool PointInObject(Point point)
        {
            if (startPoint.Y == endPoint.Y)
                return Math.Abs(point.Y - startPoint.Y) <= 3 &&
                    point.X > Math.Min(startPoint.X, endPoint.X) && point.X < Math.Max(startPoint.X, endPoint.X);
            return Math.Abs(point.X - startPoint.X) <= 3 &&
                point.Y > Math.Min(startPoint.Y, endPoint.Y) && point.Y < Math.Max(startPoint.Y, endPoint.Y);
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.SizeAll;
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            Rectangle r = Block.GetNormalizedRectangle(startPoint, endPoint);
            r.Inflate(1, 1);
            return r.IntersectsWith(rectangle);
        }

        public override void Move(int deltaX, int deltaY)
        {
            startPoint.Offset(deltaX, deltaY);
            endPoint.Offset(deltaX, deltaY);
        }

        /// <summary>
        /// Moves one end onto the grid point nearest to point, keeping the line horizontal or
        /// vertical: the end follows the larger of the two distances from the other end.
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            Point other = handleNumber == 1 ? endPoint : startPoint;
            Point p = new Point(24 * (int)Math.Round(point.X / 24d), 12 * (int)Math.Round(point.Y / 12d));
            if (Math.Abs(p.X - other.X) >= Math.Abs(p.Y - other.Y)) p.Y = other.Y;
            else p.X = other.X;
            if (handleNumber == 1) startPoint = p;
            else endPoint = p;
            Normalize();
        }

        /// <summary>
        /// Sets ri from the direction from start to end.
        /// </summary>
        public override void Normalize()
        {
            if (endPoint.X > startPoint.X) _ri = 1;
            else if (endPoint.Y > startPoint.Y) _ri = 2;
            else if (endPoint.X < startPoint.X) _ri = 3;
            else if (endPoint.Y < startPoint.Y) _ri = 4;
        }
    }
}
