/*
 * Abstract base for shapes that are drawn on a Graphics surface and moved by an offset; each
 * subclass must supply Draw and Move. The virtual members default to a shape with no handles, no
 * hit (-1), no intersection and the default cursor, so subclasses override only what they use.
 * DrawTracker builds on HandleCount and GetHandleRectangle: for a selected shape it fills a small
 * square at each handle, numbered 1 to HandleCount. Serialization at this level reads and writes
 * nothing, so subclasses that call the base add their own values.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Windows.Forms;


namespace RegCsharp {
	//---------------------------------------------------------------------------
	[Serializable]
	public abstract class Shapes : ISerializable {
		protected bool				selected;

		public abstract void Draw(Graphics g);
		public abstract void Move(int deltaX, int deltaY);
		//---------------------------------------------------------------------------
		public Shapes() {
		}
		//---------------------------------------------------------------------------
		public bool Selected {
			get {return selected;
		} set {	selected=value;} }
		/// <summary>
		/// Zero by default, so DrawTracker's loop never runs unless a subclass overrides this.
		/// </summary>
		public virtual int HandleCount { get {return 0;} }

		public virtual int Number {
			get;
			set;
		}
		//---------------------------------------------------------------------------
		public Shapes(SerializationInfo info, StreamingContext ctxt) {

		}//End Constructor

		/// <summary>
		/// Adds no values; the serialization constructor above likewise reads none.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
		}
		//---------------------------------------------------------------------------
		public virtual Point GetHandle(int handleNumber) {
			return new Point(0, 0);
		}
		//---------------------------------------------------------------------------
		public virtual Rectangle GetHandleRectangle(int handleNumber) {

			Point     point=GetHandle(handleNumber);
			// Centres a 4 by 4 square on the handle, e.g. a handle at (10,20) gives the rectangle
			// at (8,18) with size 4x4.
			return new Rectangle(point.X-2, point.Y-2, 4, 4);
		}
		//---------------------------------------------------------------------------
		public virtual void DrawTracker(Graphics g) {
			if (selected) {
				SolidBrush    brush=new SolidBrush(Color.CadetBlue);
				// Handles are numbered from 1, so the loop runs to HandleCount inclusive.
				for (int i=1; i<=HandleCount; i++)
					g.FillRectangle(brush, GetHandleRectangle(i));
				brush.Dispose();
			}
		}
		//---------------------------------------------------------------------------
		public virtual int HitTest(Point point) {
			// -1 signals that the point hit neither the shape nor a handle.
			return -1;
		}
		//---------------------------------------------------------------------------
		protected virtual bool PointInObject(Point point) {
			return false;
		}
		//---------------------------------------------------------------------------
		public virtual Cursor GetHandleCursor(int handleNumber) {
			return Cursors.Default;
		}
		//---------------------------------------------------------------------------
		public virtual bool IntersectsWith(Rectangle rectangle) {
			return false;
		}
		//---------------------------------------------------------------------------
		public virtual void MoveHandleTo(Point point, int handleNumber) {
		}
		//---------------------------------------------------------------------------
		public virtual void Normalize() {
		}
	//---------------------------------------------------------------------------
	}
	//---------------------------------------------------------------------------
	}
