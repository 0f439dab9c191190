/*
 * Places a Math_Block with one click. On release the block is created at the inherited u and v
 * position and added through AddNewObject before DrawArea.MathForm opens for it, so the form works
 * on a block that is already part of the drawing.
 */
using System.Windows.Forms;
using System.IO;


namespace RegCsharp
{
    public class Tool_Math : ToolObject
    {
        private Math_Block MathBlock;

        public Tool_Math()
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
            MathBlock = new Math_Block(u, v);
            AddNewObject(drawArea, MathBlock);
            drawArea.MathForm(MathBlock);

            base.OnMouseUp(drawArea, e);
        }

    }
}
