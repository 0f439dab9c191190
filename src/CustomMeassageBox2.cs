/*
 * Modal box that asks for the block number of the process output. The constructor fills the box
 * and stacks its rows to fit the texts. OK parses an integer into drawArea.bodeausgang and closes
 * the box. Closing it any other way sets regaus.abr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Asks the controller design for the block number of the process output, offered with
    /// drawArea.bodeausgang. OK stores it there; Cancel or closing the box sets abr.
    /// </summary>
    public class CustomMeassageBox2 : Form
    {
        private readonly ReglerAuslegung regaus;
        private readonly DrawArea drawArea;
        private Label labelPrompt;
        private Label labelHint;
        private TextBox textBoxBlock;
        private Button buttonOK;
        private Button buttonCancel;

        public CustomMeassageBox2(string caption, string prompt, ReglerAuslegung regaus, int mode, int blockNr, string hint, DrawArea drawArea)
        {
            InitializeComponent();
            this.regaus = regaus;
            this.drawArea = drawArea;
            Text = caption;
            labelPrompt.Text = prompt;
            labelHint.Text = hint;
            textBoxBlock.Text = drawArea.bodeausgang.ToString();
            // the texts have several lines: each row goes below the one above
            labelHint.Top = labelPrompt.Bottom + 12;
            // The labels are AutoSize, so once their texts are set, Bottom and Right give the
            // measured sizes that these rows depend on.
            textBoxBlock.Top = labelHint.Bottom + 6;
            buttonOK.Top = buttonCancel.Top = textBoxBlock.Bottom + 12;
            // The width is at least 360 and grows to the wider label plus a 12-pixel margin, so a
            // label ending at x = 400 gives 412.
            ClientSize = new Size(Math.Max(360, Math.Max(labelPrompt.Right, labelHint.Right) + 12), buttonOK.Bottom + 12);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int nr;
            // Blanks at either end are dropped. Text that is not a whole number keeps the box open
            // and leaves bodeausgang unchanged.
            if (!int.TryParse(textBoxBlock.Text.Trim(), out nr)) return;
            drawArea.bodeausgang = nr;
            DialogResult = DialogResult.OK;
        }

        private void CustomMeassageBox2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape and the title-bar close all arrive here with a result other than OK.
            if (DialogResult != DialogResult.OK) regaus.abr = true;
        }

        private void InitializeComponent()
        {
            labelPrompt = new Label { AutoSize = true, Location = new Point(12, 12) };
            labelHint = new Label { AutoSize = true, Location = new Point(12, 80) };
            textBoxBlock = new TextBox { Location = new Point(15, 110), Size = new Size(60, 20) };
            buttonOK = new Button { Text = "OK", Image = Properties.Resources.OK2, Location = new Point(15, 145), Size = new Size(75, 23) };
            buttonCancel = new Button { Text = "Cancel", Image = Properties.Resources.Close1, DialogResult = DialogResult.Cancel, Location = new Point(100, 145), Size = new Size(75, 23) };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(360, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomMeassageBox2";
            Controls.AddRange(new Control[] { labelPrompt, labelHint, textBoxBlock, buttonOK, buttonCancel });
            FormClosing += new FormClosingEventHandler(CustomMeassageBox2_FormClosing);
        }
    }
}
