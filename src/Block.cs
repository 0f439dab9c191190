/*
 * Defines Block, the rectangular element of a block diagram that can be drawn, selected, moved,
 * resized and saved with binary serialization. Its geometry lives in one Rectangle, and the
 * eight-handle scheme used by GetHandle, HitTest, GetHandleCursor and MoveHandleTo is built on it.
 * The other fields hold the block kind and its parameters; Initialize fills in defaults per kind.
 * pruefen matches the block's left and right edges against the ends of the action lines to find
 * its input line and to report wiring errors. The static GetNormalizedRectangle helpers repair
 * rectangles that have negative sizes after a handle drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace RegCsharp
{
    [Serializable()]
    public class Block : Shapes, ISerializable
    {
        /// <summary>
        /// Left edge X, top Y, width and height; StartPoint and EndPoint are taken from its top
        /// corners.
        /// </summary>
        protected Rectangle rectangle;  // enthält x,y und die Breite des Blocks
        protected int blockNumber;
        /// <summary>
        /// Block kind as a number; it has no public setter, is read by Initialize and pruefen, and
        /// kind 12 is rejected by pruefen if it has any output line.
        /// </summary>
        protected int _art;             // die Blockart als Zahl
        protected int _gli;             // glied ist noch nicht implementiert
        protected int _fu;         //Funktionsart   
        //  und bestimmte Einstellungen des Blocks wie
        protected double _k;            // Verstärkung
        protected double _t;
        protected double _t2;
        protected double _d;            // Dämpfung im Kelch
        /// <summary>
        /// Initialize sets this to 1.0e+30 for every kind it handles, a bound so large it has
        /// almost no effect.
        /// </summary>
        protected double _grenze;       // Grenze für den Integrator
        protected double _awert;        // Startwert     
        /// <summary>
        /// Both this flag and _link are reset and recomputed by each pruefen call and are not
        /// serialized.
        /// </summary>
        protected bool _recht;          // Registrierung ob Block eine Wirkungslinie rechts hat                   
        protected bool _link;           // Registrierung ob Block eine Wirkungslinie links hat
        protected bool _dd;             // do not desactivate die P-Werte bei den Dynamischen Blöcken 
        protected bool _wart;           // Kelchsimulation kein Warten vor Rampe
        protected bool _windup;         // Integratoranpassung an Grenzen

        /// <summary>
        /// Holds the same list instance that the e property returns and replaces.
        /// </summary>
        protected List<int> _e = new List<int>();        // die Liste der Eingänge wird nicht im Block bearbeitet sondern bei Poles()

        // Konstruktor
        public Block()
        {
            // A 1x1 placeholder at the origin; the (x, y) constructor gives the regular 48x24
            // size.
            this.rectangle = new Rectangle(0, 0, 1, 1);
        }
        public Block(int x, int y)
        {
            this.rectangle = new Rectangle(x, y, 48, 24);
        }
        //für serialization
        public Block(SerializationInfo info, StreamingContext ctxt)
        {
            // Every key read here must match the key written in GetObjectData, or GetValue throws
            // on load.
            rectangle = (Rectangle)info.GetValue("Block Rectangle",
            typeof(Rectangle));
            blockNumber = (int)info.GetValue("Block Number",
            typeof(int));
            _art = (int)info.GetValue("Block Art", typeof(int));
            _gli = (int)info.GetValue("Block Glied", typeof(int));
            _fu = (int)info.GetValue("Block Fu", typeof(int));
            _k = (double)info.GetValue("k", typeof(double));
            _t = (double)info.GetValue("t", typeof(double));
            _t2 = (double)info.GetValue("t2", typeof(double));
            _d = (double)info.GetValue("d", typeof(double));
            _grenze = (double)info.GetValue("grenze", typeof(double));
            _awert = (double)info.GetValue("awert", typeof(double));
            // Restores the saved input list, replacing the empty list from the field initializer.
            _e = (List<int>)info.GetValue("Block Input", typeof(List<int>));
            _dd = (bool)info.GetValue("dd", typeof(bool));
            _wart = (bool)info.GetValue("wart", typeof(bool));
            _windup = (bool)info.GetValue("windup", typeof(bool));
        }
        //für serialization
        public override void GetObjectData(SerializationInfo info,
                                 StreamingContext ctxt)
        {
            // Writes the base class data first so that its keys are stored with this block's keys.
            base.GetObjectData(info, ctxt);
            info.AddValue("Block Rectangle", rectangle);
            info.AddValue("Block Number", blockNumber);
            info.AddValue("Block Art", _art);
            info.AddValue("Block Glied", _gli);
            info.AddValue("Block Fu", _fu);
            info.AddValue("k", _k);
            info.AddValue("t", _t);
            info.AddValue("t2", _t2);
            info.AddValue("d", _d);
            info.AddValue("grenze", _grenze);
            info.AddValue("awert", _awert);
            info.AddValue("Block Input", _e);
            info.AddValue("dd", _dd);
            info.AddValue("wart", _wart);
            info.AddValue("windup", _windup);
        }

        public override int HandleCount
        {
            get
            {
                // Must agree with the eight cases in GetHandle and GetHandleCursor, since HitTest
                // loops from 1 to this value.
                return 8;
            }
        }

        protected Rectangle Rectangle
        {
            get { return this.rectangle; }
            set { this.rectangle = value; }
        }

        public Point StartPoint
        {
            // Top-left corner; pruefen treats the vertical left edge below this point as the
            // block's left connection side.
            get { return new Point(this.rectangle.X, this.rectangle.Y); }
        }

        public Point EndPoint
        {
            // Top-right corner, X + Width; this is the anchor of the right connection side in
            // pruefen.
            get { return new Point(this.rectangle.X + this.rectangle.Width, this.rectangle.Y); }
        }
        #region Properties
        public override int Number
        {
            get { return blockNumber; }
            set { blockNumber = value; }
        }
        public int art
        {
            get { return this._art; }
        }
        public virtual int gli
        {
            // Always 0 here, even though _gli is stored and loaded; subclasses can override it.
            get { return 0; }            
        }
        public virtual string name
        {
            get { return string.Empty; }
        }
        public int fu
        {
            get { return _fu; }
            set { _fu = value; }
        }
        public double k
        {
            get { return _k; }
            set { _k = value; }
        }
        public double t
        {
            get { return _t; }
            set { _t = value; }
        }
        public double t2
        {
            get { return _t2; }
            set { _t2 = value; }
        }
        public double d
        {
            get { return _d; }
            set { _d = value; }
        }
        public double grenze
        {
            get { return _grenze; }
            set { _grenze=value; }
        }
        public double awert
        {
            get { return _awert; }
            set { _awert = value; }
        }
        public bool recht
        {
            get { return _recht; }
        }
        public bool link
        {
            get { return _link; }
        }
        public bool dd
        {
            get { return _dd; }
            set { _dd = value; }
        }
        public bool wart
        {
            get { return _wart; }
            set { _wart = value; }
        }
        public bool windup
        {
            get { return _windup; }
            set { _windup = value; }
        }
        public List<int> e
        {
            get { return _e; }
            set { _e = value; }
        }
        #endregion

        public override void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen p = new Pen(Color.Black, 1.0f);

            g.DrawRectangle(p, rectangle);
            // Draws the number 20 px right of the left edge and 29 px below the top, which is 5 px
            // under a block of the default 24 px height.
            using (Font font = new Font("Arial", 10)) g.DrawString(blockNumber.ToString(), font, Brushes.Black,
                                        StartPoint.X + 20, StartPoint.Y + 24 + 5);
            p.Dispose();            
        }

        /// <summary>
        /// Handles run clockwise from the top-left corner: odd numbers are corners and even numbers
        /// are edge midpoints. For rectangle (10,20,48,24), xCenter=34 and yCenter=32, so handle 4
        /// is (58,32). An unknown number falls back to the top-left corner.
        /// </summary>
        public override Point GetHandle(int handleNumber)
        {
            int x,y;
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            x = rectangle.X;
             y = rectangle.Y;
            switch (handleNumber)
            {
                case 1:  {x = rectangle.X;y = rectangle.Y;} break;
                case 2:  {x = xCenter ;y = rectangle.Y;} break;
                case 3:  {x = rectangle.Right;y = rectangle.Y;} break;
                case 4:  {x = rectangle.Right;y = yCenter;} break;
                case 5:  {x = rectangle.Right;y = rectangle.Bottom;} break;
                case 6:  {x = xCenter ;y = rectangle.Bottom;} break;
                case 7:  {x = rectangle.X;y = rectangle.Bottom;} break;
                case 8:  {x = rectangle.X;y = yCenter;} break;
            }
        
            return new Point(x, y);
        }

        /// <summary>
        /// Returns a handle number 1 to 8, 0 for a hit inside the body, or -1 for a miss. Handles
        /// are tested only while the block is selected and take priority over the body, so a click
        /// on a corner handle resizes rather than moves.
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
            return rectangle.Contains(point);
        }

        /// <summary>
        /// Each cursor matches the resize axis of its handle: corners resize diagonally and edge
        /// midpoints along one axis. Any other number, including 0 for the body, gives the default
        /// cursor.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    return Cursors.SizeNWSE;
                case 2:
                    return Cursors.SizeNS;
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE;
                case 6:
                    return Cursors.SizeNS;
                case 7:
                    return Cursors.SizeNESW;
                case 8:
                    return Cursors.SizeWE;
                default:
                    return Cursors.Default;
            }
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            return this.rectangle.IntersectsWith(rectangle);
        }
        public override void Move(int deltaX, int deltaY)
        {
            // Moves the rectangle without resizing it, so a later move or drag keeps the block's
            // width and height.
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
        }
        private void SetRectangle(int x, int y, int width, int height)
        {
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;
        }
        /// <summary>
        /// Only the edges that belong to the dragged handle change, and the opposite edges stay
        /// fixed. Dragging past the opposite edge gives a negative size. For example, rectangle
        /// (10,20,48,24) with handle 8 moved to (70,25) gives left=70 and right=58, so the width is
        /// -12 until Normalize is applied.
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = Rectangle.Left;
            int top = Rectangle.Top;
            int right = Rectangle.Right;
            int bottom = Rectangle.Bottom;

            switch (handleNumber)
            {
                case 1:
                    left = point.X;
                    top = point.Y;
                    break;
                case 2:
                    top = point.Y;
                    break;
                case 3:
                    right = point.X;
                    top = point.Y;
                    break;
                case 4:
                    right = point.X;
                    break;
                case 5:
                    right = point.X;
                    bottom = point.Y;
                    break;
                case 6:
                    bottom = point.Y;
                    break;
                case 7:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case 8:
                    left = point.X;
                    break;
            }

            SetRectangle(left, top, right - left, bottom - top);
        }

        public override void Normalize()
        {
            // Turns the example from MoveHandleTo, X=70 with width -12, into X=58 with width 12,
            // so that Contains and IntersectsWith work again.
            rectangle = GetNormalizedRectangle(rectangle);
        }

        /// <summary>
        /// prüft die Wirkungslinien, die am Ein- oder Ausgang des Blocks anliegen
        /// meldet mehrere Wirkungslinien am Eingang oder Ausgang,
        /// einen Ausgang nach unten am MU Block und eine nicht definierte Richtung
        /// </summary>
        /// <param name="wirkungsList"></param>
        /// <returns>Nummer der Wirkungslinie am Eingang</returns>
        public int pruefen(GraphicsList<Wirkungslinie> wirkungsList)
        {
            int e = 0; int aus = 0; int a = 0;
            _recht = false;
            _link = false;
            string s1 = string.Empty;
            bool sb1 = false;
            string s2 = string.Empty;
            bool sb2 = false;
            string s3 = string.Empty;
            bool sb3 = false;
            string s4 = string.Empty;
            bool sb4 = false;
            string s5 = string.Empty;

            // Picks the message language: 0 selects the German texts and any other value the
            // English ones.
            if (MainForm.spr == 0)
            {
                s1 = "Mehr als 1 Wirkungslinie am Eingang von Block " + blockNumber;
                s2 = " Der MU Block darf keinen Ausgang nach unten haben ";
                s3 = "Mehr als 1 Wirkungslinie am Ausgang von Block " + blockNumber;
                s4 = "Richtung nicht definiert bei Block " + Number;
            }
            else
            {
                s1 = "More than one input line at block " + blockNumber;
                s2 = " there must be no output downside at mu-block ";
                s3 = "More than one output line at block " + blockNumber;
                s4 = "Direction is not defined at block " + Number;

            }


            //Auf Randbedingung prüfen
            for (int i = 0; i < wirkungsList.Count; i++)
            {
                Wirkungslinie w = wirkungsList[i];
                //Prüfen ob block im rechten Pfad
                if (checkposition(StartPoint, w.EndPoint))
                {
                    _recht = true;
                    // The first input is recorded in a; a second input sets the error flag and
                    // stops the loop.
                    if (e == 0)
                    { e++; a = w.Number; }
                    else { sb1 = true; break; }
                }
                if (checkposition(StartPoint, w.StartPoint))
                {
                    _link = true;
                    if (aus == 0)
                    {
                        aus++;
                        // For kind 12, any output line at all is reported as an error.
                        if (_art == 12) { sb2 = true; break; }
                    }
                    else {
                        sb3 = true; break;
                    }
                }
                if (checkposition(EndPoint, w.EndPoint))
                {
                    _link = true;
                    if (e == 0)
                    { e++; a = w.Number; }
                    else { sb1 = true; break; }
                }
                if (checkposition(EndPoint, w.StartPoint))
                {
                    _recht = true;
                    if (aus == 0)
                    {
                        aus++;
                        if (_art == 12) { sb2 = true; break; }
                    }
                    else {
                        sb3 = true; break;
                    }

                }
            }

            // Input or output lines on both sides mean the flow direction cannot be decided.
            if (_recht && _link) sb4 = true;
            if (sb4 || sb1 || sb3 || sb2)
            {
                // Joins the messages for every flag that is set into one text, each ending with a
                // line break except the last.
                if (sb1) s5 = s1 + "\r\n";
                if (sb3) s5 = s5 + s3 + "\r\n";
                if (sb2) s5=s5 + s2 + "\r\n";
                if (sb4) s5 += s4;
                // Marks any open FormSA or FormBodeBay window as having faulty action lines and
                // hides it before the message box appears.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Name == "FormSA")
                    {
                        FormSA fsa = Application.OpenForms[i] as FormSA;
                        fsa.fehlerhafte_W_Linien = true;
                        fsa.Hide();
                    }
                    else  if (Application.OpenForms[i].Name == "FormBodeBay")
                    {
                        FormBodeBay fbb = Application.OpenForms[i] as FormBodeBay;
                        fbb.fehlerhafte_W_Linien = true;
                        fbb.Hide();
                    }
                }
                MessageBox.Show(s5);
            } //Wirkungslinie
            // Returns the number of the input line, or 0 if no line ends at the block.
            return a;  //letzte Wirkungslinie
        } //pruefen
        /// <summary>
        /// True when p2 has exactly the X of p1 and lies on the vertical edge between p1.Y and p1.Y
        /// + Height, both ends included. For a block at (100,50) with height 24, (100,60) and
        /// (100,74) match, while (100,75) and (101,60) do not.
        /// </summary>
        public bool checkposition(Point p1, Point p2)
        {
            //lokale Punkte vergleichen
            //Punkt p1 im rechten Quadranten Punkt p2 im linken Quadranten
            if ((p2.X == p1.X) && ((p1.Y <= p2.Y) && (p2.Y <= p1.Y + rectangle.Height)))
                return true;
            else return false;
        }

        /// <summary>
        /// Armierung der ausgewählten Initialisierungen
        /// </summary>
        protected virtual void Initialize()
        {
            // Sets default parameters by block kind. Kinds that are not listed, such as 10, 12, 13
            // and 16, keep their current values, and fields that a case leaves out stay unchanged.
            switch (art)
            {
                case 1:     //control main
                case 2:     //control connect    
                case 3:     //control overall        
                    _k = 1.0;                    
                    _windup = false;
                    _dd = true;
                    _grenze = 1.0e+30;
                    break;
                case 4:     //dynamic main
                case 5:     //dynamic connect    
                case 6:     //dynamic overall        
                case 7:     //dynamic overall fast    
                    _k = 1.0;                    
                    _t = 0.1;
                    _windup = false;
                    _dd = true;
                    _grenze = 1.0e+30;
                    break;
                case 8:
                    _k = 1.0;
                    _t = 0.1;
                    _d = 0.2;
                    _windup = false;
                    _dd = true;
                    _grenze = 1.0e+30;
                    break;
                case 9:
                    _k = 1.0; 
                    _t = 0.1;
                    _windup = false ;
                    _dd = true;
                    _grenze = 1.0e+30;
                    break;
                case 11:
                    _k = 1.0;
                    _t = 0.1;
                    _windup = false;
                    // This case sets the function type to 1 and, unlike most others, does not set
                    // _dd.
                    _fu=1;
                    _grenze = 1.0e+30;
                    break;
                case 14:
                    _k = 1.0;
                    _t = 0.1;
                    _t2 = 0.0;
                    _d = 1.0;
                    _grenze = 1.0e+30;
                    _windup = false;
                    _dd = true;
                    break;
                case 15:
                    _k = 1.0;
                    _t = 0.1;
                    _t2 = 0.0;
                    _grenze = 1.0e+30;
                    _windup = false;
                    _fu = 3;
                    _dd = true;
                    break;
                case 17:
                    _k = 1.0;
                    _grenze = 1.0e+30;
                    _dd = true;
                    _windup = false;
                    break;
                case 18:
                    _k = 1.0;
                    _t = 0.005;
                    _dd = true;
                    _grenze = 1.0e+30;
                    _windup = false;
                    break;
                case 19:
                    _t = 10.0;
                    _k = 1.0;
                    _fu = 1;
                    _d = 0.2;
                    // Sets _t2 to 1e+12 for this kind, while kinds 14 and 15 set it to 0.
                    _t2 = 1e+12;
                    _grenze = 1.0e+30;
                    _dd = true;
                    _windup = false;                    
                    break;

            }
        }

        #region utilities

        public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
        {
            //Überprüfung ob von li_oben nach re_unten
            if (x2 < x1)
            {
                int tmp = x2;
                x2 = x1;
                x1 = tmp;
            }
            if (y2 < y1)
            {
                int tmp = y2;
                y2 = y1;
                y1 = tmp;
            }
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        public static Rectangle GetNormalizedRectangle(Point p1, Point p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static Rectangle GetNormalizedRectangle(Rectangle r)
        {
            // Rebuilds both corners from X and Y plus the possibly negative Width and Height, so
            // that the swap in the main overload can correct them.
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }
        #endregion utilities
    } //Klasse
} //Namensraum
