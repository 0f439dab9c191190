/*
 * Lists regaus.Baumr, one line per entry with a text prefix, the number and the name of
 * BlocksList[nr - 1]. The entries are therefore one-based block numbers. OK leaves regaus
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Shows the order in which the controllers of the diagram are designed (Baumr). Cancel or
    /// closing the window sets abr, which ends the design.
    /// </summary>
    public class Regreihe : Form
    {
        private readonly ReglerAuslegung regaus;
        private ListBox listBoxOrder;
        private Button buttonOK;
        private Button buttonCancel;

        public Regreihe(ReglerAuslegung regaus, DrawArea drawArea)
        {
            InitializeComponent();
            this.regaus = regaus;
            Text = MainForm.spr == 0 ? "Reihenfolge der Reglerauslegung" : "order of the controller design";
            foreach (int nr in regaus.Baumr)
                listBoxOrder.Items.Add(Text1.mystr(11, 42, MainForm.spr) + nr + "  " + drawArea.BlocksList[nr - 1].name);
        }

        private void Regreihe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape and the title-bar close all leave DialogResult other than OK, so each
            // of them sets abr.
            if (DialogResult != DialogResult.OK) regaus.abr = true;
        }

        private void InitializeComponent()
        {
            listBoxOrder = new ListBox { Location = new Point(12, 12), Size = new Size(260, 150) };
            buttonOK = new Button { Text = "OK", Image = Properties.Resources.OK2, DialogResult = DialogResult.OK, Location = new Point(12, 172), Size = new Size(75, 23) };
            buttonCancel = new Button { Text = "Cancel", Image = Properties.Resources.Close1, DialogResult = DialogResult.Cancel, Location = new Point(97, 172), Size = new Size(75, 23) };
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(284, 207);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Regreihe";
            Controls.AddRange(new Control[] { listBoxOrder, buttonOK, buttonCancel });
            FormClosing += new FormClosingEventHandler(Regreihe_FormClosing);
        }
    }
}
