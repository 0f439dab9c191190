/*
 * Modal input box for one number of the controller design. The constructor fills the text box from
 * regaus. OK parses the text, writes the value back and closes the box. The closing handler marks
 * the design as aborted unless OK closed it. Enter and Escape reach OK and Cancel through
 * AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Input box of the controller design: mode 3 sets the crossover frequency omegaD (offered
    /// with omegad1), mode 4 the phase margin phires. OK stores the value; Cancel or closing the
    /// box sets abr, which ends the design.
    /// </summary>
    public class CustomMeassageBox : Form
    {
        private readonly ReglerAuslegung regaus;
        private readonly int mode;
        private readonly DataTools dt = new DataTools();
        private Label labelPrompt;
        private Label labelHint;
        private TextBox textBoxValue;
        private Button buttonOK;
        private Button buttonCancel;

        public CustomMeassageBox(string caption, string prompt, ReglerAuslegung regaus, int mode, string hint, object tag)
        {
            InitializeComponent();
            this.regaus = regaus;
            this.mode = mode;
            Text = caption;
            labelPrompt.Text = prompt;
            labelHint.Text = hint;
            // The value is shown with four decimals, so 0.5 shows as 0.5000. Any mode other than 3
            // shows phires here and later sets it.
            textBoxValue.Text = String.Format("{0:N4}", mode == 3 ? regaus.omegad1 : regaus.phires);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value = 0;
            // Text that does not convert keeps the box open and stores nothing.
            if (!dt.ConvertToDouble(textBoxValue.Text, ref value)) return;
            if (mode == 3) regaus.omegaD = value;
            else regaus.phires = value;
            // Setting DialogResult closes the modal box, and the closing handler then sees OK and
            // leaves abr alone.
            DialogResult = DialogResult.OK;
        }

        private void CustomMeassageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) regaus.abr = true;
        }

        private void InitializeComponent()
        {
            labelPrompt = new Label { AutoSize = true, Location = new Point(12, 12) };
            textBoxValue = new TextBox { Location = new Point(15, 50), Size = new Size(160, 20) };
            labelHint = new Label { AutoSize = true, Location = new Point(185, 53) };
            buttonOK = new Button { Text = "OK", Image = Properties.Resources.OK2, Location = new Point(15, 85), Size = new Size(75, 23) };
            buttonCancel = new Button { Text = "Cancel", Image = Properties.Resources.Close1, DialogResult = DialogResult.Cancel, Location = new Point(100, 85), Size = new Size(75, 23) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomMeassageBox";
            Controls.AddRange(new Control[] { labelPrompt, textBoxValue, labelHint, buttonOK, buttonCancel });
            FormClosing += new FormClosingEventHandler(CustomMeassageBox_FormClosing);
        }
    }
}
