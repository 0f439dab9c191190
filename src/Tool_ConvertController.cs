/*
 * Converts a selected block on click. The inherited ToolPointer logic first updates the selection.
 * The drawing area's flags parwahl and abtwahl then decide whether the block goes to DrawArea's
 * serial/parallel conversion or to its discrete/continuous conversion. Block kinds that the chosen
 * conversion does not accept get a warning text from Text1.mystr instead.
 */
using System.Windows.Forms;

namespace RegCsharp
{
    // Selects a block and converts it between serial/parallel or discrete/continuous form.
    public class Tool_ConvertController : ToolPointer
    {

        // Constructor
        public Tool_ConvertController()
            : base()
        {
        }


        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {


            base.OnMouseDown(drawArea, e);

            Block convertBlock = null;

            // With several selected blocks the loop keeps overwriting convertBlock, so the last
            // selected one in BlocksList order is used.
            foreach (Block m in drawArea.BlocksList)
                if (m.Selected)
                    convertBlock = m;

            if (convertBlock != null)
            {
                if (drawArea.parwahl)
                {
                    if (convertBlock.art == 14 || convertBlock.art == 16)
                        drawArea.ConvertBetweenSerialAndParallel(convertBlock);
                    else if (convertBlock.art == 15)
                        System.Windows.Forms.MessageBox.Show(Text1.mystr(6, 5, MainForm.spr), "RegCsharp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    else
                        System.Windows.Forms.MessageBox.Show(Text1.mystr(6, 4, MainForm.spr), "RegCsharp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (drawArea.abtwahl)
                {
                    // Unlike the serial/parallel branch, this branch also accepts art 15.
                    if (convertBlock.art == 14 || convertBlock.art == 15 || convertBlock.art == 16)
                        drawArea.ConvertBetweenDiscreteAndContinuous(convertBlock);
                    else
                        System.Windows.Forms.MessageBox.Show(Text1.mystr(6, 4, MainForm.spr), "RegCsharp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                // Both flags are cleared only when a block was found, so a click on empty space
                // leaves the requested conversion pending for the next click.
                drawArea.parwahl = false;
                drawArea.abtwahl = false;
            }



        }


    }
}
