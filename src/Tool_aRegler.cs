/*
 * Places an abtastRegler_Block with one click. On release it is created at the inherited u and v
 * position and added to the drawing area. It is then handed, together with the mouse event, to
 * OpenPropertiesDiaglog, all before the base release handling runs.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace RegCsharp
{
    public class Tool_aRegler : ToolObject
    {
        private abtastRegler_Block aregler;

        public Tool_aRegler()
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
            aregler = new abtastRegler_Block(u, v);
            AddNewObject(drawArea, aregler);
            drawArea.OpenPropertiesDiaglog(e, aregler);
            base.OnMouseUp(drawArea, e);

        }



    }
}
