/*
 * Mouse tools for the drawing area: each tool handles press, move and release events for a
 * DrawArea passed in and changes that area's shape lists. ToolPointer selects, moves and resizes
 * shapes, keeping a selection mode from press to release. Most other tools place one block at the
 * inherited u and v position, add it with AddNewObject and open its properties dialog. The
 * Summierstelle and Verzweigung tools compute their point themselves and add the new node to their
 * own list and to ShapesList. Tool_Wirkungslinie draws a line over two presses, and Tool_Minus
 * toggles the minus flag of lines it hits. Points the tools compute themselves, and the pointer's
 * moves, snap to a 24 by 12 pixel grid.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RegCsharp
{
    #region Draw Tools Classes

    // Selects single ShapeObject objects and moves/resize them.
    public class ToolPointer : Tool
    {

        // Selection mode values
        private enum SelectionMode { None, NetSelection, Move, Size }

        // Member variables

        // Cursor handling
        // Remember the resized object and a given handle
        private Shapes resizedObject = null;
        /// <summary>
        /// Handle number that HitTest returned at the press; it is passed back to MoveHandleTo on
        /// every drag step.
        /// </summary>
        private int resizedObjectHandle = 0;

        // Net selection handling
        private SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// lastPoint and startPoint span the net rectangle: startPoint stays at the press, and
        /// lastPoint follows the mouse while the left button is held.
        /// </summary>
        private Point lastPoint = new Point(0, 0);
        private Point startPoint = new Point(0, 0);
        /// <summary>
        /// Last grid-snapped mouse position. Each drag step moves shapes by the difference to it
        /// and then stores the new snapped position.
        /// </summary>
        private Point movePoint = new Point(0, 0);

        // Constructor
        public ToolPointer()
            : base()
        {
        }

        // Handles the MouseDown event
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // reset variables
            selectMode = SelectionMode.None;
            Point mousePoint = new Point(e.X, e.Y);

            // Search all selected objects and select the handle
            // were the mouse pointer hits.
            int count = drawArea.ShapesList.SelectionCount;
            // Handles are searched only on shapes that are already selected. A positive HitTest
            // result is a handle number, and the first hit wins.
            for (int i = 0; i < count; i++)
            {
                Shapes mod = drawArea.ShapesList.GetSelectedObject(i);
                int nHandle = mod.HitTest(mousePoint);
                if (nHandle > 0)
                {
                    // We hit a handle and resize the object
                    selectMode = SelectionMode.Size;
                    resizedObject = mod;
                    resizedObjectHandle = nHandle;

                    // Resizing works on one shape only, so every other selection is cleared.
                    drawArea.ShapesList.UnselectAll();
                    mod.Selected = true;

                    break;
                }
            }



            // If handle is 0, search an object in the list
            if (selectMode == SelectionMode.None)
            {
                // No handle was hit: take the first shape in list order whose HitTest gives 0,
                // which counts as a hit on the shape itself.
                int nCount = drawArea.ShapesList.Count;
                Shapes objFound = null;
                for (int i = 0; i < nCount; i++)
                {

                    if (drawArea.ShapesList[i].HitTest(mousePoint) == 0)
                    {

                        objFound = drawArea.ShapesList[i];
                        break;
                    }
                }
                if (objFound != null)
                {
                    // We hit an object so Move it
                    selectMode = SelectionMode.Move;
                    // Without Ctrl, clicking an unselected shape replaces the selection, while
                    // clicking one that is already selected keeps the group so all selected shapes
                    // move together. With Ctrl held, the hit shape is added to the selection.
                    if ((Control.ModifierKeys & Keys.Control) == 0)
                        if (objFound.Selected == false)
                            drawArea.ShapesList.UnselectAll();

                    objFound.Selected = true;
                    drawArea.Cursor = Cursors.SizeAll;
                }
            }

            // Empty space starts a rubber-band selection. With Ctrl held, the current selection is
            // kept and the rectangle adds to it.
            if (selectMode == SelectionMode.None)
            {
                // We hit no object so make a selection rectangle
                if ((Control.ModifierKeys & Keys.Control) == 0)
                {
                    drawArea.ShapesList.UnselectAll();
                }
                selectMode = SelectionMode.NetSelection;
                drawArea.DrawNetRectangle = true;
            }

            // Start and last point are equal here, so the net rectangle begins with zero size at
            // the click.
            lastPoint.X = e.X;
            lastPoint.Y = e.Y;
            startPoint.X = e.X;
            startPoint.Y = e.Y;


            // Capture the mouse
            drawArea.Capture = true;
            drawArea.NetRectangle = Block.GetNormalizedRectangle(startPoint, lastPoint);
            drawArea.Refresh();

            // Snap the start of a drag to the grid, X to multiples of 24 and Y to multiples of 12.
            // Math.Round rounds halves to even: e.X = 37 gives 1.54, rounded to 2, so 48; e.X = 60
            // gives 2.5, rounded to 2, so 48; e.Y = 17 gives 1.42, rounded to 1, so 12.
            movePoint.X = 24 * (int)Math.Round((double)e.X / 24);
            movePoint.Y = 12 * (int)Math.Round((double)e.Y / 12);
        }



        // Handles the MouseMove event
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {

            Point mousePoint = new Point(e.X, e.Y);
            // With no button held, the pointer only updates the cursor. The first shape in list
            // order with a handle under the mouse supplies that handle's cursor; otherwise the
            // default cursor is used.
            if (e.Button == MouseButtons.None)
            {
                Cursor cursor = null;
                // Set cursor shape if we are hitting a handle
                for (int i = 0; i < drawArea.ShapesList.Count; i++)
                {
                    int nHandle = drawArea.ShapesList[i].HitTest(mousePoint);
                    if (nHandle > 0)
                    {
                        cursor = drawArea.ShapesList[i].GetHandleCursor(nHandle);
                        break;
                    }
                }
                if (cursor == null)
                    cursor = Cursors.Default;
                drawArea.Cursor = cursor;
            }
            else if (e.Button == MouseButtons.Left)
            {

                // Deltas are taken between snapped positions, so shapes move in whole grid steps.
                // From movePoint (48, 12) to a mouse at (75, 20), snapped to (72, 24), the delta
                // is (24, 12). Small moves inside one cell give a zero delta.
                int um = 24 * (int)Math.Round((double)e.X / 24);
                int vn = 12 * (int)Math.Round((double)e.Y / 12);
                int deltax = um - movePoint.X;
                int deltay = vn - movePoint.Y;
                // movePoint advances in every mode, not only in Move.
                movePoint.X = um;
                movePoint.Y = vn;
                // Resize the object
                if (selectMode == SelectionMode.Size)
                {
                    if (resizedObject != null)
                    {
                        // Resizing uses the raw mouse position, not the snapped one.
                        resizedObject.MoveHandleTo(mousePoint, resizedObjectHandle);
                        drawArea.Refresh();
                    }
                }

                // Move the object(s)
                if (selectMode == SelectionMode.Move)
                {
                    // Every selected shape gets the same delta, so a group keeps its layout.
                    int count = drawArea.ShapesList.SelectionCount;

                    for (int i = 0; i < count; i++)
                    {
                        drawArea.ShapesList.GetSelectedObject(i).Move(deltax, deltay);
                    }
                    drawArea.Cursor = Cursors.SizeAll;
                    drawArea.Refresh();
                }

                // remember last mouse position
                lastPoint.X = e.X;
                lastPoint.Y = e.Y;

                // The net rectangle is rebuilt from the fixed start point and the current mouse
                // point on each move.
                if (selectMode == SelectionMode.NetSelection)
                {
                    drawArea.NetRectangle = Block.GetNormalizedRectangle(startPoint, lastPoint);
                    drawArea.Refresh();

                }
                else
                {

                }


            }
        }

        // Handles the MouseUp event
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Select all objects in net rectangle
            if (selectMode == SelectionMode.NetSelection)
            {
                // Selects the shapes inside the final net rectangle and ends the rubber band. Move
                // and Size modes are not reset here but at the next press.
                drawArea.ShapesList.SelectInRectangle(drawArea.NetRectangle);
                selectMode = SelectionMode.None;
                drawArea.DrawNetRectangle = false;
            }
            // Normalize resized objects
            if (resizedObject != null)
            {

                // resizedObject is set only in Size mode. Normalize runs once when the resize
                // ends, and the reference is dropped so a later release does not touch that shape.
                resizedObject.Normalize();
                resizedObject = null;
            }
            // Release the mouse capture
            drawArea.Capture = false;
            drawArea.Refresh();
        }
    }


    /// <summary>
    /// The release creates a D at the inherited u and v position, adds it with AddNewObject and
    /// opens the properties dialog for it before the base release handling runs. The single-block
    /// tools below follow the same order.
    /// </summary>
    public class Tool_D : ToolObject
    {
        private D D_Block;

        /// <summary>
        /// Each tool instance builds its cursor from an embedded resource, and the stream is
        /// disposed once the Cursor has been created from it.
        /// </summary>
        public Tool_D()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(Properties.Resources.D))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        // Handles the MouseDown event
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        // Handles the MouseUp event
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            D_Block = new D(u, v);
            AddNewObject(drawArea, D_Block);
            drawArea.OpenPropertiesDiaglog(e, D_Block);

            base.OnMouseUp(drawArea, e);
        }

    }

    public class Tool_DT1 : ToolObject
    {
        private DT1 DT1;

        public Tool_DT1()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.DT1))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // The field is named like its type: this.DT1 is the field, and new DT1 refers to the
            // type.
            this.DT1 = new DT1(u, v);
            AddNewObject(drawArea, this.DT1);
            drawArea.OpenPropertiesDiaglog(e, this.DT1);
            base.OnMouseUp(drawArea, e);
        }
    }

    public class Tool_I : ToolObject
    {
        private I drawIglied;

        public Tool_I()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.I))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        // Handles the MouseUp event
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Same order as Tool_D: create at u and v, add, open the dialog, then run the base
            // release.
            drawIglied = new I(u, v);
            AddNewObject(drawArea, drawIglied);
            drawArea.OpenPropertiesDiaglog(e, drawIglied);
            base.OnMouseUp(drawArea, e);
        }
    }



    public class Tool_Mehrpunkt : ToolObject
    {
        private MehrPunkt_Block mpblock;

        public Tool_Mehrpunkt()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Mehrpunkt1))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Blocks placed by this tool always pass false as the third MehrPunkt_Block argument.
            mpblock = new MehrPunkt_Block(u, v, false);
            AddNewObject(drawArea, mpblock);
            drawArea.OpenPropertiesDiaglog(e, mpblock);
            base.OnMouseUp(drawArea, e);
        }
    }

    /// <summary>
    /// Toggles the minus flag of lines on release. It sets no cursor of its own and leaves the
    /// press to the inherited ToolObject handling.
    /// </summary>
    public class Tool_Minus : ToolObject
    {
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            Point mousePoint = new Point(e.X, e.Y);
            int count = drawArea.WirkungsList.Count;
            // There is no break, so every line whose HitTest gives 0 flips its flag and
            // overlapping lines all change. Each toggle clears the status text in toolSSLl2.
            for (int i = 0; i < count; i++)
                if (drawArea.WirkungsList[i].HitTest(mousePoint) == 0)
                {

                    Wirkungslinie w = drawArea.WirkungsList[i];
                    w.minus = !w.minus;
                    drawArea.Owner.toolSSLl2.Text = "";

                }

            base.OnMouseUp(drawArea, e);
        }
    }

    public class Tool_P : ToolObject
    {
        private P drawPglied;

        public Tool_P()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.P))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            drawPglied = new P(u, v);
            // Same sequence as the other block tools, with a P.
            AddNewObject(drawArea, drawPglied);
            drawArea.OpenPropertiesDiaglog(e, drawPglied);

            base.OnMouseUp(drawArea, e);
        }
    }

    public class Tool_PD : ToolObject
    {
        private PD PD;

        public Tool_PD()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(Properties.Resources.PD))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Same sequence as the other block tools, with a PD.
            PD = new PD(u, v);
            AddNewObject(drawArea, PD);
            drawArea.OpenPropertiesDiaglog(e, PD);
            base.OnMouseUp(drawArea, e);
        }


    }

    public class Tool_PI : ToolObject
    {
        private PI PI;

        public Tool_PI()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.PI))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Same sequence as the other block tools, with a PI.
            PI = new PI(u, v);
            AddNewObject(drawArea, PI);
            drawArea.OpenPropertiesDiaglog(e, PI);

            base.OnMouseUp(drawArea, e);
        }
    }

    public class Tool_Polynom : ToolObject
    {
        private Polynom_Block polynom;
        /// <summary>
        /// Passed to every Polynom_Block this tool creates; the parameterless constructor leaves it
        /// false.
        /// </summary>
        private bool abtastpoly;


        public Tool_Polynom()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Poly))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public Tool_Polynom(bool abtastpoly)
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Poly))
            {
                this.Cursor = new Cursor(cur);
            }
            this.abtastpoly = abtastpoly;
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            polynom = new Polynom_Block(u, v, abtastpoly);

            AddNewObject(drawArea, polynom);
            drawArea.OpenPropertiesDiaglog(e, polynom);
            base.OnMouseUp(drawArea, e);

        }



    }

    public class Tool_PT1 : ToolObject
    {
        private PT1 PT1;

        public Tool_PT1()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.PT1))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Same sequence as the other block tools, with a PT1.
            PT1 = new PT1(u, v);
            AddNewObject(drawArea, PT1);
            drawArea.OpenPropertiesDiaglog(e, PT1);

            base.OnMouseUp(drawArea, e);
        }
    }

    public class Tool_PT2 : ToolObject
    {
        private PT2 PT2;

        public Tool_PT2()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.PT2))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // As in Tool_DT1, this.PT2 is the field and new PT2 is the type.
            this.PT2 = new PT2(u, v);
            AddNewObject(drawArea, this.PT2);
            drawArea.OpenPropertiesDiaglog(e, this.PT2);

            base.OnMouseUp(drawArea, e);
        }



    }

    /// <summary>
    /// Places a Summierstelle: the press only computes the snapped point, skipping the inherited
    /// press handling, and the release builds the node there and registers it.
    /// </summary>
    public class Tool_Summierstelle : ToolObject
    {
        private Summierstelle sumstelle;

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Example: a press at (50, 29) gives 50/24 = 2.08, rounded to 2, so u = 48, and 29/12
            // = 2.42, rounded to 2, so v = 24.
            u = 24 * (int)Math.Round((double)e.X / 24);
            v = 12 * (int)Math.Round((double)e.Y / 12);

        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            sumstelle = new Summierstelle(u, v);
            AddNewSummierstelle(drawArea, sumstelle);

            base.OnMouseUp(drawArea, e);
        }

        // Adds a new object to the drawing area and updates all lists
        // The drawing area listens to the ListChanged event
        // so is automatically redrawn after adding
        private void AddNewSummierstelle(DrawArea drawArea, Summierstelle sum)
        {

            // Unselect all objects

            drawArea.SumList.UnselectAll();
            drawArea.ShapesList.UnselectAll();

            // The new node becomes the only selected shape, since both lists were cleared just
            // before.
            sum.Selected = true;

            // Add to the selection rectangles list
            drawArea.SumList.Add(sum);

            // Add to the shapes list
            drawArea.ShapesList.Add(sum);

            // The same instance now sits in both SumList and ShapesList.
            drawArea.SumList.UpdateList();

            // Capture mouse here, so the MoveHandle works, without
            // calling OnMouseDown
            drawArea.Capture = true;
            // Clears the status text, as Tool_Minus does after a change.
            drawArea.Owner.toolSSLl2.Text = "";
        }




    }

    public class Tool_Totzeit : ToolObject
    {
        private Totzeit Totzeit;


        public Tool_Totzeit()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Totzeit))
            {
                this.Cursor = new Cursor(cur);
            }
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            Totzeit = new Totzeit(u, v);
            AddNewObject(drawArea, Totzeit);
            drawArea.OpenPropertiesDiaglog(e, Totzeit);

            base.OnMouseUp(drawArea, e);
        }

    }

    /// <summary>
    /// Places a Verzweigung the same way as Tool_Summierstelle, but into VerzwList instead of
    /// SumList, and without clearing the status text.
    /// </summary>
    public class Tool_Verzweigung : ToolObject
    {
        private Verzweigung zweigung;

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            u = 24 * (int)Math.Round((double)e.X / 24);
            v = 12 * (int)Math.Round((double)e.Y / 12);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            zweigung = new Verzweigung(u, v);
            AddNewVerzeigung(drawArea, zweigung);
            base.OnMouseUp(drawArea, e);
        }

        // Adds a new object to the drawing area and updates all lists
        // The drawing area listens to the ListChanged event
        // so is automatically redrawn after adding
        private void AddNewVerzeigung(DrawArea drawArea, Verzweigung v)
        {
            // Unselect all objects
            drawArea.VerzwList.UnselectAll();
            // Inside this method the parameter v hides the inherited v coordinate, so v here is
            // the new node.
            drawArea.ShapesList.UnselectAll();

            v.Selected = true;

            // Add to the selection rectangles list
            drawArea.VerzwList.Add(v);
            // Here UpdateList runs before the node is added to ShapesList.
            drawArea.VerzwList.UpdateList();
            // Add to the shapes list
            drawArea.ShapesList.Add(v);

            // Capture mouse here, so the MoveHandle works, without
            // calling OnMouseDown
            drawArea.Capture = true;
        }



    }

    /// <summary>
    /// Draws a Wirkungslinie over two presses: a press at an even clickcount starts a line, the
    /// next press ends it, and mouse moves in between drag its end. A finished line is checked
    /// against earlier lines and blocks, and if it fails it is removed from both lists.
    /// </summary>
    public class Tool_Wirkungslinie : ToolObject
    {
        private Wirkungslinie wirkung;
        /// <summary>
        /// Counts presses over the tool's lifetime; its parity tells whether a line is being drawn.
        /// </summary>
        private int clickcount = 0;



        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (clickcount % 2 == 0)
            {
                int u;
                int v;

                u = 24 * (int)Math.Round((double)e.X / 24);
                v = 12 * (int)Math.Round((double)e.Y / 12);

                // The new line starts one grid step long, from (u, v) to (u + 24, v). For example,
                // a press at (50, 29) gives (48, 24) to (72, 24).
                AddNewWirkungslinie(drawArea, new Wirkungslinie(u, v, u + 24, v));
            }
            else
            {
                int count = drawArea.WirkungsList.Count;
                int count2 = drawArea.ShapesList.Count;

                // The line being finished is the last entry of WirkungsList, because
                // AddNewWirkungslinie appended it there.
                wirkung = drawArea.WirkungsList[count - 1];
                bool question = true;

                // Every earlier line is checked without a break, so the message appears once for
                // each line that the new start or end point touches.
                for (int i = 0; i < count - 1; i++)
                {
                    Wirkungslinie wT = drawArea.WirkungsList[i];

                    if (wT.HitTest(wirkung.StartPoint) == 0 || wT.HitTest(wirkung.EndPoint) == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Wirkungslinie kann nicht auf anderer Wirkungslinie beginnen order enden oder Längen Null haben", "Meldung");
                        question = false;
                    }
                }
                // A zero-length line is rejected without a message.
                if (wirkung.StartPoint == wirkung.EndPoint) question = false;

                if (!question)
                {
                    // Removes the new line from both lists; count2 - 1 relies on the line also
                    // being the last entry of ShapesList.
                    drawArea.WirkungsList.Delete(count - 1);
                    drawArea.ShapesList.Delete(count2 - 1);
                }
                else
                {
                    // InteractWithBlocks may adjust the end points or delete the line itself.
                    // Capture is released and the line normalized only when it returns true.
                    bool allRight = InteractWithBlocks(drawArea.BlocksList, drawArea);
                    if (allRight)
                    {
                        drawArea.WirkungsList[count - 1].Normalize();

                        drawArea.Capture = false;
                    }

                    drawArea.Refresh();
                }

            }
            // Incremented after every press, even when the line was rejected, so the next press
            // always starts a new line.
            clickcount++;



        }



        // Handles the MouseMove event
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            // Sets the tool's cursor on every move, whether or not a line is in progress.
            drawArea.Cursor = Cursor;

            // While a line is in progress, handle 2 of the last line follows the snapped mouse,
            // with or without a button held.
            if (clickcount % 2 == 1)
            {
                int u;
                int v;

                u = 24 * (int)Math.Round((double)e.X / 24);
                v = 12 * (int)Math.Round((double)e.Y / 12);

                Point movep = new Point(u, v);

                int count = drawArea.WirkungsList.Count;
                drawArea.WirkungsList[count - 1].MoveHandleTo(movep, 2);
                drawArea.Refresh();
            }
        }

        // Handles the MouseUp event
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Appends the new line to WirkungsList and ShapesList as the only selected shape, then
        /// captures the mouse and redraws.
        /// </summary>
        private void AddNewWirkungslinie(DrawArea drawArea, Wirkungslinie w)
        {
            // Unselect all objects
            drawArea.WirkungsList.UnselectAll();
            drawArea.ShapesList.UnselectAll();

            w.Selected = true;

            // Add to the selection rectangles list
            drawArea.WirkungsList.Add(w);
            drawArea.WirkungsList.UpdateList();
            // Add to the shapes list
            drawArea.ShapesList.Add(w);

            // Capture mouse here, so the MoveHandle works, without
            // calling OnMouseDown
            drawArea.Capture = true;
            drawArea.Refresh();
        }

        /// <summary>
        /// Fits the last line to the blocks it touches. For each block, an end point inside the
        /// block moves to one of the block's X edges when ri is 1 or 3. When ri is 2 or 4, the line
        /// is deleted and false is returned. Other ri values change nothing. The end point is
        /// checked first, so a block that holds both points only adjusts the end.
        /// </summary>
        private bool InteractWithBlocks(GraphicsList<Block> BlocksList, DrawArea drawArea)
        {
            foreach (Block block in BlocksList)
                if (block.HitTest(wirkung.EndPoint) == 0)
                {


                    switch (wirkung.ri)
                    {
                        // With ri 1 the end takes the block's StartPoint.X; with ri 3 it takes
                        // EndPoint.X.
                        case 1:
                            wirkung.EndPointX = block.StartPoint.X;
                            break;


                        case 3:
                            wirkung.EndPointX = block.EndPoint.X;
                            break;

                        case 2:
                        case 4:
                            // Deletes the last entry of both lists, the line just drawn, and ends
                            // the check, so no further block deletes another entry.
                            drawArea.WirkungsList.Delete(drawArea.WirkungsList.Count - 1);
                            drawArea.ShapesList.Delete(drawArea.ShapesList.Count - 1);
                            System.Windows.Forms.MessageBox.Show("Invalid position, this branch will be deleted", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;

                    }
                }
                else if (block.HitTest(wirkung.StartPoint) == 0)
                {

                    switch (wirkung.ri)
                    {
                        // For the start point the edges are swapped: ri 1 takes the block's
                        // EndPoint.X, and ri 3 takes StartPoint.X.
                        case 1:
                            wirkung.StartPointX = block.EndPoint.X;
                            break;


                        case 3:
                            wirkung.StartPointX = block.StartPoint.X;
                            break;


                        case 2:
                        case 4:
                            drawArea.WirkungsList.Delete(drawArea.WirkungsList.Count - 1);
                            drawArea.ShapesList.Delete(drawArea.ShapesList.Count - 1);
                            System.Windows.Forms.MessageBox.Show("Invalid position, this branch will be deleted", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;

                    }
                }
            // True when no block rejected the line, including when no block is hit at all.
            return true;
        }


    }

    #endregion


}//end namespace RegCsharp
