/*
 * Provides the mouse tools used to edit the drawing area. Tool supplies empty handlers for mouse
 * down, move and up, so subclasses override only the events they need. ToolObject snaps the press
 * point to a grid, shows its cursor during moves, and provides AddNewObject for subclasses to
 * insert a selected block before the release handler restores the pointer tool.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace RegCsharp
{
	public abstract class Tool
	{
		public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
		}
		public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
		}
		public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
		}
	}
	/// <summary>
	/// base class for tools placing a new block
	/// </summary>
	public class ToolObject : Tool
	{
		private Cursor cursor;
		public Cursor Cursor
		{
			get
			{
				return cursor;
			}
			set
			{
				cursor = value;
			}
		}

        protected int u;
        protected int v;

		public ToolObject()
		{
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
           
            // Snaps to a 24-by-12 grid shifted one cell up and to the left. Example: e.X = 100
            // gives 100/24 ≈ 4.17, which rounds to 4, so u = 96 - 24 = 72; e.Y = 50 gives 4 * 12 -
            // 12 = 36.
            u = 24 * (int)Math.Round(e.X / 24d)-24;
            v = 12 * (int)Math.Round(e.Y / 12d)-12;
        }

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
      }
        public override void OnMouseUp(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
        {
            drawArea.ActiveButton = DrawArea.DrawBlockType.Pointer;
            drawArea.Capture = false;
            drawArea.Refresh();
        }

        /// <summary>
        /// Clearing the selection in both lists leaves the new block as the only selected item; the
        /// block is then added to both lists and mouse capture is taken.
        /// </summary>
        protected void AddNewObject(DrawArea drawArea, Block o)
        {
            drawArea.BlocksList.UnselectAll();
            drawArea.ShapesList.UnselectAll();
            o.Selected = true;
            drawArea.BlocksList.Add(o);
            drawArea.ShapesList.Add(o);
            drawArea.BlocksList.UpdateList();
            drawArea.Capture = true;
            drawArea.Refresh();
        }  

	}
}
