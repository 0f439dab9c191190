/*
 * Places a Generator_Block with one click. The press goes to the inherited ToolObject handling.
 * The release creates the block at the inherited u and v position, adds it to the drawing area and
 * opens the generator pop-up for it, all before the base release handling runs.
 */
using System.Windows.Forms;
using System.IO;


namespace RegCsharp
{
    public class Tool_Gen : ToolObject
    {
        private Generator_Block genBlock;

        public Tool_Gen()
            : base()
        {
            // The all instances use the same cursor
            using (MemoryStream cur = new MemoryStream(RegCsharp.Properties.Resources.Gen))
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
            genBlock = new Generator_Block(u, v);
            AddNewObject(drawArea, genBlock);
            drawArea.GeneratorPopUp(genBlock);

            base.OnMouseUp(drawArea, e);
        }



    }
}
