using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// The step-response window is not part of this program; Block.pruefen only marks and hides
    /// an open form of this name when the signal lines are wrong.
    /// </summary>
    public class FormSA : Form
    {
        public bool fehlerhafte_W_Linien = false;
    }
}
