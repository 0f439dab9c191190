/*
 * Two block shapes. Totzeit is a Block with art 9 that draws a three-point figure on top of the
 * base block, saves the points in serialization and shifts them on Move. Verzweigung is a
 * Summierstelle that is drawn only as a filled black ellipse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;



namespace RegCsharp
{
    [Serializable]
    public class Totzeit : Block, ISerializable
    {

        /// <summary>
        /// Corner points of the figure, kept in drawing coordinates and moved together with the
        /// block.
        /// </summary>
        private Point point1;
        private Point point2;
        private Point point3;



        public Totzeit()
        {
            _art = 9;
            point1 = new Point(0, 0);
            point2 = new Point(0, 0);
            point3 = new Point(0, 0);

            Initialize();
        }


        //Zeichnet eine Totzeit
        public Totzeit(int x, int y)
            : base(x, y)
        {

            _art = 9;
            // For a block at (100, 50), the points are (115, 74), (115, 55) and (148, 55): a
            // vertical stroke upward, then a horizontal one to the right.
            point1 = new Point((x + 15), (y + 24));
            point2 = new Point((x + 15), (y + 5));
            point3 = new Point((x + 48), (y + 5));
            Initialize();
        }


        // Serialization support
        public Totzeit(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            // Keys match those written in GetObjectData; the base part has already been read by
            // the base constructor.
            this.point1 = (Point)info.GetValue("point1", typeof(Point));
            this.point2 = (Point)info.GetValue("point2", typeof(Point));
            this.point3 = (Point)info.GetValue("point3", typeof(Point));

        }


        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("point1", this.point1);
            info.AddValue("point2", this.point2);
            info.AddValue("point3", this.point3);
        }



        // Define the properties
        public override int gli
        {
            get { return 9; }
        }

        public override string name
        {
            get
            {
                if (MainForm.spr == 0)
                    return "Totzeit";
                else
                    return "delay";
            }
        }


        //Neuzeichnen
        public override void Draw(Graphics g)
        {

            base.Draw(g);

            Pen drawPen = new Pen(Color.Black, 1);

            Point[] Curvepoints ={point1,point2,point3};
            // A tension of 0 makes DrawCurve join the points with straight segments.
            g.DrawCurve(drawPen, Curvepoints, 0f);

           
            drawPen.Dispose();

        }

        public override void Move(int deltaX, int deltaY)
        {
            // The base block and the three points move by the same delta, so the figure stays in
            // place on the block.
            base.Move(deltaX, deltaY);
            point1.X += deltaX;
            point1.Y += deltaY;
            point2.X += deltaX;
            point2.Y += deltaY;
            point3.X += deltaX;
            point3.Y += deltaY;


        }




    }

    [Serializable]
    public class Verzweigung : Summierstelle, ISerializable
    {

        /// <summary>
        /// Class for branching points
        /// </summary>
        public Verzweigung()
        {
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="xa">x-coordinate</param>
        /// <param name="ya">y-cooordinate</param>
        public Verzweigung(int xa, int ya)
            : base(xa, ya)
        {

        }

        /// <summary>
        /// Serialization constructor of the class
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctxt"></param>
        public Verzweigung(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
        }

        /// <summary>
        /// Draw does not call base.Draw, so only the filled ellipse in rect appears. The anti-alias
        /// mode stays set on the Graphics object after the call.
        /// </summary>
        public override void Draw(Graphics g)
        {

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.FillEllipse(Brushes.Black, rect);
        }
    }


}//end namespace
