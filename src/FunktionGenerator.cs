/*
 * Dialog that edits a Generator_Block's signal form and parameters in place. On load, setdat fills
 * the fields from the block and calls neufunk to select the matching list entry. Choosing an entry
 * writes fu (1 to 6) straight into the block and runs setdat again, so Cancel does not undo a
 * changed form. OK parses the text fields through getdat and closes only if they parse.
 */
using System;
using System.Windows.Forms;

namespace RegCsharp
{
    public partial class FunktionGenerator : Form
    {
        /// <summary>
        /// The block itself is edited, not a copy, so every assignment below is immediately visible
        /// to its other users.
        /// </summary>
        private readonly Generator_Block genBlock;
        private readonly DataTools dt = new DataTools();
        /// <summary>
        /// Ensures the English item texts are written only once per dialog.
        /// </summary>
        private bool translated;

        public FunktionGenerator(Generator_Block genBlock)
        {
            InitializeComponent();
            this.genBlock = genBlock;
        }

        void neufunk()
        {
            // fu 6, the last list entry, hides Edit1 and its frequency label and shows the te5
            // note instead.
            if (genBlock.fu == 6)
            {
                te2.Visible = false;
                Edit1.Visible = false;
                te5.Visible = true;
            }

            // Only the displayed texts are replaced. Selection compares against Items[i], so the
            // index order must stay the same. Replacing the selected item raises
            // SelectedIndexChanged, which comes back here, so the texts are replaced once.
            if (MainForm.spr == 1 && !translated)
            {
                translated = true;
                comboBox1.Items[0] = "sinus";
                comboBox1.Items[1] = "cosinus";
                comboBox1.Items[2] = "square wave";
                comboBox1.Items[3] = "triangle";
                comboBox1.Items[4] = "sawtooth";
                comboBox1.Items[5] = "noise";
            }

            // fu values 1 to 6 select items 0 to 5, and any other value leaves the selection
            // unchanged. Selecting a different item raises SelectedIndexChanged, which runs setdat
            // and then neufunk again. That second pass selects the same item, raises no event, and
            // so ends the recursion.
            switch (genBlock.fu)
            {
                case 1:
                    comboBox1.SelectedItem = comboBox1.Items[0];
                    break;
                case 2:
                    comboBox1.SelectedItem = comboBox1.Items[1];
                    break;
                case 3:
                    comboBox1.SelectedItem = comboBox1.Items[2];
                    break;
                case 4:
                    comboBox1.SelectedItem = comboBox1.Items[3];
                    break;
                case 5:
                    comboBox1.SelectedItem = comboBox1.Items[4];
                    break;
                case 6:
                    comboBox1.SelectedItem = comboBox1.Items[5];
                    break;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is compared against the entries of Items, so fu is the item index plus
            // one. With nothing selected, SelectedItem is null and fu keeps its value.
            if (comboBox1.SelectedItem == comboBox1.Items[0]) genBlock.fu = 1;
            else if (comboBox1.SelectedItem == comboBox1.Items[1]) genBlock.fu = 2;
            else if (comboBox1.SelectedItem == comboBox1.Items[2]) genBlock.fu = 3;
            else if (comboBox1.SelectedItem == comboBox1.Items[3]) genBlock.fu = 4;
            else if (comboBox1.SelectedItem == comboBox1.Items[4]) genBlock.fu = 5;
            else if (comboBox1.SelectedItem == comboBox1.Items[5]) genBlock.fu = 6;
            // setdat refills the text boxes from the block, so anything typed before changing the
            // selection is replaced by the stored values.
            setdat();
        }

        bool getdat()
        {
            double r = 0.0;
            try
            {
                // For fu 6, Edit1 is hidden and t keeps its previous value.
                if (Edit1.Visible)
                {
                    if (!dt.ConvertToDouble(Edit1.Text, ref r)) throw new FormatException();
                    genBlock.t = r;
                }
                // If Edit1 parsed but Edit2 does not, genBlock.t is already updated even though
                // false is returned.
                if (!dt.ConvertToDouble(Edit2.Text, ref r)) throw new FormatException();
                genBlock.k = r;

                // A failed parse here is not an error: "n" or any other non-number means no
                // shortened active time and stores 1e11.
                if (dt.ConvertToDouble(Edit4.Text, ref r))             // aktive Zeit
                    genBlock.t2 = r;
                else
                    genBlock.t2 = 100000000000.0;
                return true;
            }
            catch (FormatException e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        void translate()
        {
        }

        void setdat()
        {
            // spr 0 selects the German text and any other value selects the English one.
            if (MainForm.spr == 0)
                te5.Text = "die Pulsfrequenz ist \n511*Zwischenschrittzahl/Zeit";
            else te5.Text = "pulse frequency will be \n511*steps_between/time";

            if (genBlock.fu != 6)
            {
                te2.Visible = true;
                Edit1.Visible = true;
                te5.Visible = false;
            }
            else
            {
                te2.Visible = false;
                Edit1.Visible = false;
                te5.Visible = true;
            }

            toolTip1.SetToolTip(te4, Text1.mystr(2, 12, MainForm.spr));
            toolTip1.SetToolTip(Edit4, Text1.mystr(2, 12, MainForm.spr));

            // Runs after the visibility is set. It may raise SelectedIndexChanged and re-enter
            // setdat before the lines below run.
            neufunk();
            if (Edit1.Visible) Edit1.Text = $"{genBlock.t:N4}";
            Edit2.Text = $"{genBlock.k:N4}";
            // Example: the stored 1e11 is above 1e10 and shows as "n", while 2.5 shows as 2.5000
            // with four decimals in the current culture.
            Edit4.Text = genBlock.t2 > 10000000000.0 ? "n" : $"{genBlock.t2:N4}";
            if ((genBlock.fu != 6) && Edit1.Visible)
            {
                Edit1.SelectionLength = 19;
            }
        }

        private void FunktionGenerator_Load_1(object sender, EventArgs e)
        {
            // The translation step runs before setdat so setdat works with the chosen language.
            if (MainForm.spr > 0) translate();
            setdat();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // On invalid input the dialog stays open so the values can be corrected.
            if (getdat())
                Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
