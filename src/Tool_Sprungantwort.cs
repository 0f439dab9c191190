/*
 * Places a Sprungantwort_Block. The constructor loads the tool cursor from the embedded Sp_A
 * resource, and mouse-down stores the grid-snapped position. Mouse-up creates the block at that
 * position, adds it as the selected item, opens its properties dialog, and then resets the area to
 * the pointer tool.
 */
using System.Windows.Forms;

namespace RegCsharp
{
    public class Tool_Sprungantwort : ToolObject
    {
        private Sprungantwort_Block spBlock;

        public Tool_Sprungantwort()
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(RegCsharp.Properties.Resources.Sp_A))
            {
                this.Cursor = new Cursor(memoryStream);
            }
       }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseDown(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            spBlock = new Sprungantwort_Block(u, v);
            AddNewObject(drawArea, spBlock);
            drawArea.OpenPropertiesDiaglog(e, spBlock);

            base.OnMouseUp(drawArea, e);
        }

    }
}
