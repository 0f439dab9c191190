/*
 * Shows the frequency-response analysis of the selected controller block held in a ReglerAuslegung
 * and lets the user decide whether that block gets a D part, with its time constant and ratio. On
 * Load the texts are translated if needed, then setdat copies analysis values and the block's
 * current parameters into the controls. OK runs getdat, which writes the choices back into the
 * block and into the drawArea start arrays, and then closes the dialog. Closing any other way
 * leaves regaus.abr set to true. Every block access uses index rn - 1, so rn is 1-based.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static RegCsharp.Text1;

namespace RegCsharp
{
    public partial class STRECKAN : Form
    {
        /// <summary>
        /// Shared design state: setdat reads it and getdat writes into it.
        /// </summary>
        private ReglerAuslegung regaus;
        /// <summary>
        /// Chooses the box getdat reads t2 from: true reads Edit2, false reads Edit2a. Only
        /// neu_Click and alt_Click change it.
        /// </summary>
        private bool neuwahl = true;
        /// <summary>
        /// Set only in ok1_Click, before Close, so FormClosed can tell OK apart from every other
        /// way of closing.
        /// </summary>
        private bool okie = false;
        private DataTools dt = new DataTools();
        /// <summary>
        /// Output buffer for ConvertToDouble, reused by each conversion in getdat.
        /// </summary>
        private double num = 0;

        public STRECKAN(ReglerAuslegung regaus)
        {
            InitializeComponent();
            this.regaus = regaus;
        }

        private void setdat()
        {
            // te3 gets a fixed width so that the appended number fits.
            te3.Width = 350;

            te1.Text = mystr(11, 42, MainForm.spr) + regaus.rn;
            // Picks the first positive value in the order db12, db30, db50. For example, db12 = 0
            // and db30 = 2.5 selects text 44.
            if (regaus.db12 > 0)
                te2.Text = mystr(11, 43, MainForm.spr);
            else if (regaus.db30 > 0)
                te2.Text = mystr(11, 44, MainForm.spr);
            else if (regaus.db50 > 0)
                te2.Text = mystr(11, 45, MainForm.spr);
            else
                te2.Text = mystr(11, 46, MainForm.spr);

            // A value of zero or less is shown as "xx" in place of a number.
            string invalid;
            if (regaus.db30 > 0)
            {
                invalid = regaus.db30.ToString();
            }
            else
            {
                invalid = "xx";
            }

            te3.Text = mystr(11, 47, MainForm.spr) + invalid;

            if (regaus.grad180 > 0)
            {
                invalid = regaus.grad180.ToString();
            }
            else
            {
                invalid = "xx";
            }

            te5.Text = mystr(11, 48, MainForm.spr) + invalid;

            if (regaus.grad270 > 0)
            {
                invalid = regaus.grad270.ToString();
            }
            else
            {
                invalid = "xx";
            }

            te7.Text = mystr(11, 49, MainForm.spr) + invalid;

            // The box starts checked only when d >= 2 and t2 is nonzero. Load then uses the
            // checked state to show or hide gBDPart.
            if (regaus.BlocksList[regaus.rn - 1].d >= 2 &&
                regaus.BlocksList[regaus.rn - 1].t2 != 0)
                te9.Checked = true;
            else
                te9.Checked = false;

            // A t2 of 0 falls back to the Tvstart value for this block.
            if (regaus.BlocksList[regaus.rn - 1].t2 == 0)
                Edit2.Text = regaus.drawArea.Tvstart[regaus.rn - 1].ToString();
            else
                Edit2.Text = string.Format("{0:N8}", regaus.BlocksList[regaus.rn - 1].t2);

            Edit2a.Text = string.Format("{0:N8}", regaus.t2neu);

            // Type 14 shows Edit3 for d, and a d of exactly 15 takes its text from St_startValues.
            // Type 15 shows box1 checked and hides Edit3. Every other type hides all three
            // controls.
            if (regaus.BlocksList[regaus.rn - 1].art == 14)
            {
                box1.Visible = false;

                if (regaus.BlocksList[regaus.rn - 1].d == 15)
                    Edit3.Text = regaus.drawArea.St_startValues[regaus.rn - 1].ToString();
                else
                    Edit3.Text = regaus.BlocksList[regaus.rn - 1].d.ToString();

                te11.Text = mystr(11, 50, MainForm.spr);
            }
            else if (regaus.BlocksList[regaus.rn - 1].art == 15)
            {
                box1.Text = mystr(11, 51, MainForm.spr);
                te11.Visible = false;
                Edit3.Visible = false;
                box1.Checked = true;
                box1.Visible = true;
            }
            else
            {
                box1.Visible = false;
                Edit3.Visible = false;
                te11.Visible = false;
            }

            te9.Focus();
        }

        private void getdat()
        {
            // Without a D part, t2 is cleared, and for type 14 d is reset to 1.
            if (te9.Checked == false)
            {
                regaus.dtyp = false;
                regaus.BlocksList[regaus.rn - 1].t2 = 0;
                if (regaus.BlocksList[regaus.rn - 1].art == 14)
                    regaus.BlocksList[regaus.rn - 1].d = 1;
            }
            else
            {
                regaus.dtyp = true;

                if (neuwahl)
                {
                    try
                    {
                        // A false result is turned into a FormatException so it goes through the
                        // same catch. On bad input the warning is shown, the stored values stay
                        // unchanged, and the dialog still closes as OK.
                        if (!dt.ConvertToDouble(Edit2.Text, ref num)) throw new FormatException();
                        regaus.BlocksList[regaus.rn - 1].t2 = num;
                        regaus.drawArea.Tvstart[regaus.rn - 1] = num;
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(ex.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    try
                    {
                        if (!dt.ConvertToDouble(Edit2a.Text, ref num)) throw new FormatException();
                        regaus.BlocksList[regaus.rn - 1].t2 = num;
                        regaus.drawArea.Tvstart[regaus.rn - 1] = num;
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(ex.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                // For art 14 the d start value goes to St_startValues.
                if (regaus.BlocksList[regaus.rn - 1].art == 14)
                {
                    try
                    {
                        if (!dt.ConvertToDouble(Edit3.Text, ref num)) throw new FormatException();
                        regaus.BlocksList[regaus.rn - 1].d = num;
                        regaus.drawArea.St_startValues[regaus.rn - 1] = num;
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(ex.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            if (regaus.BlocksList[regaus.rn - 1].art == 15)
            {
                // box1 checked gives ddir = true and q[4] = 0; unchecked gives ddir = false and
                // q[4] = 1.
                abtastRegler_Block blk = regaus.BlocksList[regaus.rn - 1] as abtastRegler_Block;
                if (box1.Checked == true)
                {
                    regaus.ddir = true;
                    blk.q[4] = 0;
                }
                else
                {
                    regaus.ddir = false;
                    blk.q[4] = 1;
                }
            }

            // Without a D part, ddir is forced to true, overriding the type 15 choice made just
            // above.
            if (regaus.dtyp == false)
                regaus.ddir = true;
        }

        private void ca1_Click(object sender, EventArgs e)
        {
            // abr is set here directly; FormClosed would also set it, because okie stays false.
            regaus.abr = true;
            Close();
        }

        private void ok1_Click(object sender, EventArgs e)
        {
            // getdat must run before Close so the values are written before FormClosed checks
            // okie.
            getdat();
            okie = true;
            Close();
        }

        private void alt_Click(object sender, EventArgs e)
        {
            // Selects the Edit2a value for getdat and marks that box in LightSlateGray.
            alt.Checked = true;
            neu.Checked = false;
            neuwahl = false;
            Edit2a.Focus();
            Edit2a.BackColor = Color.LightSlateGray;
            Edit2.BackColor = Color.White;
        }

        private void neu_Click(object sender, EventArgs e)
        {
            // Selects the Edit2 value for getdat and marks that box in LightSlateGray.
            alt.Checked = false;
            neu.Checked = true;
            neuwahl = true;
            Edit2.Focus();
            Edit2a.BackColor = Color.White;
            Edit2.BackColor = Color.LightSlateGray;
        }

        private void STRECKAN_Load(object sender, EventArgs e)
        {
            if (MainForm.spr > 0)
                translate();

            setdat();

            // Visibility is set here because setdat leaving te9 unchecked raises no CheckedChanged
            // event.
            if (te9.Checked)
                gBDPart.Visible = true;
            else
                gBDPart.Visible = false;
        }

        /// <summary>
        /// Replaces the German designer texts with English ones. Labels that setdat fills through
        /// mystr are left to setdat.
        /// </summary>
        private void translate()
        {
            this.Text = "process analysis and choice of a D-part";
            toolTip1.SetToolTip(this, "the D-part will be added to the process before further calculation");
            toolTip1.SetToolTip(te2, "this is the estimation point for the corner frequency of a D-part");
            toolTip1.SetToolTip(te3, "this is the estimation point for the corner frequency of a D-part");
            te6.Text = "without controller limit of stability would be here";
            te8.Text = "gives an indication, whether a D-part makes sense";
            te9.Text = "contr. with D-part?";
            te10.Text = "D-time constant";
            te2a.Text = "choose with button and change";
            alt.Text = "Tv_old";
            neu.Text = "new";
            toolTip1.SetToolTip(box1, "otherwise the D-part will be computed out of the mean of 4 points");
            toolTip1.SetToolTip(butCopyTd, "Copy -30dB-proposal to Tv");
            label1.Text = "Proposal from -30dB- method:";
            toolTip1.SetToolTip(te11, "this is the ratio of the cornerfrequencies of the serial PID-controller");
            toolTip1.SetToolTip(Edit3, "this is the ratio of the cornerfrequencies of the serial PID-controller");
        }

        private void STRECKAN_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close that did not come from OK sets abr to true.
            if (!okie)
                regaus.abr = true;
        }

        private void te9_CheckedChanged(object sender, EventArgs e)
        {
            if (te9.Checked)
                gBDPart.Visible = true;
            else
                gBDPart.Visible = false;
        }

        private void butCopyTd_Click(object sender, EventArgs e)
        {
            // Copies the proposal into the Edit2 box; with neuwahl true, OK then stores it as t2.
            Edit2.Text = Edit2a.Text;
        }
    }
}
