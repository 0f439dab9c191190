/*
 * Places a Frequenzgang_Block. The constructor loads the tool cursor from the embedded Fkl
 * resource. Mouse-up creates the block at the snapped position and opens its properties dialog.
 */
using System.Windows.Forms;

namespace RegCsharp
{
    public class Tool_Fkl : ToolObject
    {
        private Frequenzgang_Block fklBlock;

        public Tool_Fkl()
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(RegCsharp.Properties.Resources.Fkl))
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
            fklBlock = new Frequenzgang_Block(u, v);
            AddNewObject(drawArea, fklBlock);
            drawArea.OpenPropertiesDiaglog(e, fklBlock);

            // Called last, so that capture is released and the pointer tool is restored after the
            // properties dialog call.
            base.OnMouseUp(drawArea, e);
        }

    }
}
