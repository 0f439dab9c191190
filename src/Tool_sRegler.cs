/*
 * Places an sRegler_Block with one click. On release the block is built at the inherited u and v
 * position and registered with AddNewObject. It is then passed with the mouse event to
 * OpenPropertiesDiaglog, and only afterwards does the base release handling run.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace RegCsharp
{
    public class Tool_sRegler : ToolObject
    {
        private sRegler_Block sregler;

        public Tool_sRegler()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Poly))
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
            sregler = new sRegler_Block(u, v);
            AddNewObject(drawArea, sregler);
            drawArea.OpenPropertiesDiaglog(e, sregler);
            base.OnMouseUp(drawArea, e);

        }



    }
}
