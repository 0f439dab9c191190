/*
 * Shows the block's current operating point with four decimals in a fixed dialog. OK parses the
 * text with DataTools.ConvertToDouble, and only a successful parse writes blk.t and sets the OK
 * result. Cancel or Escape leaves blk.t unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Asks the operating point (the steady value of the input) of a math block, at which
    /// regalt.loesung linearises the block; OK stores it in blk.t.
    /// </summary>
    public class MathCustomBox : Form
    {
        private readonly Block blk;
        private readonly DataTools dt = new DataTools();
        private Label labelPrompt;
        private TextBox textBoxValue;
        private Button buttonOK;
        private Button buttonCancel;

        public MathCustomBox(Block blk, string function)
        {
            InitializeComponent();
            this.blk = blk;
            Text = function;
            labelPrompt.Text = Text1.mystr(11, 53, MainForm.spr) + blk.Number + " " + function + Text1.mystr(11, 52, MainForm.spr);
            // N4 formats with the current culture and group separators, so 1234.5 appears as
            // 1,234.5000 under an English culture.
            textBoxValue.Text = String.Format("{0:N4}", blk.t);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value = 0;
            // On a failed parse DialogResult stays unset, so the dialog stays open and blk.t keeps
            // its old value.
            if (!dt.ConvertToDouble(textBoxValue.Text, ref value)) return;
            blk.t = value;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            labelPrompt = new Label { AutoSize = true, Location = new Point(12, 12) };
            textBoxValue = new TextBox { Location = new Point(15, 45), Size = new Size(160, 20) };
            buttonOK = new Button { Text = "OK", Image = Properties.Resources.OK2, Location = new Point(15, 80), Size = new Size(75, 23) };
            buttonCancel = new Button { Text = "Cancel", Image = Properties.Resources.Close1, DialogResult = DialogResult.Cancel, Location = new Point(100, 80), Size = new Size(75, 23) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(360, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MathCustomBox";
            Controls.AddRange(new Control[] { labelPrompt, textBoxValue, buttonOK, buttonCancel });
        }
    }
}
