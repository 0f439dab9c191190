/*
 * Lets the user finish the controller choice for one block of a ReglerAuslegung. On load it may
 * switch the labels to English, and then setdat fills the controls from the design object and the
 * selected block. Each of the three type buttons runs getdat, which writes the time constant, the
 * symmetric-optimum flag and the phase margin back into the shared objects. The button then stores
 * a type code in rtyp and closes the dialog. Cancel, or any close not started by a type button,
 * sets abr instead, so a finished choice can be told apart from an aborted one.
 */
namespace RegCsharp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RegCsharp.Properties;

    /// <summary>
    ///     Dialog zur Bestimmung des Reglertyps und einiger Reglerkoeffizienten.
    ///     In diesem Formular wird der Regler für das i - Glied abschliessend, d.h. mit bestimmten
    ///     Reglerparametern ausgewählt.
    ///     Es ist möglich, die Phasenreserven und bei I-Gliedern symmetrisches Optimum zu wählen. Symmetrisches
    ///     Optimum bedeutet,dass die Zeitkonstante so eingestellt wird, dass die Übertragerfrequenz in der Nähe
    ///     des Phasenmaximums liegt. Dies ist für I-Glieder mit PI-Regler notwendig.
    /// </summary>
    public class Regtyp : Form
    {
        /// <summary>
        /// Set only by the type buttons; FormClosed reads it to decide whether the dialog counts as
        /// aborted.
        /// </summary>
        private bool okie;
        private DataTools dt = new DataTools();

        private ReglerAuslegung regaus;
        /// <summary>
        /// Scratch target for ConvertToDouble, reused for both parsed fields.
        /// </summary>
        private double num;

        private Block block;

        /// <summary>
        /// Proposed TN from setdat; -1 means no proposal could be derived, and the proposal box
        /// then stays empty.
        /// </summary>
        private double xx;

        private Label te9;
        private Label te8;
        private Label te1;
        private Label te2;
        private Label te7;
        private Label te6;
        private Label te3;
        private Label te5;
        private Label Label1;
        private CheckBox te4;
        private TextBox Edit3;
        private Button ok3;
        private Button ok1;
        private Button ok2;
        private Button ca1;
        private TextBox Edit1;
        private TextBox tBPropTN;
        private Label labPropTn;
        private Button butCopyTd;
        private IContainer components = null;

        public Regtyp(ReglerAuslegung regaus)
        {
            InitializeComponent();
            this.regaus = regaus;
            // rn is 1-based, so the block is taken at rn - 1; the dialog edits this block's t
            // directly.
            block = this.regaus.BlocksList[this.regaus.rn - 1];
        }

        private void setdat()
        {
            te9.Text = Text1.mystr(11, 2, MainForm.spr) + regaus.rn;
            // A positive db12 is the omega where the amplitude slope reaches -12 dB per decade,
            // and its reciprocal is the TN proposal, e.g. db12 = 2 gives xx = 0.5.
            if (regaus.db12 > 0)
            {
                te1.Text = Text1.mystr(11, 1, MainForm.spr) + string.Format("{0:N4}", regaus.db12);

                xx = 1/regaus.db12;
                te4.Checked = false;
            }
            else
            {
                // Without db12 the symmetric optimum is preselected; changing Checked fires
                // te4_CheckedChanged, which hides the TN inputs.
                te4.Checked = true;
                te1.Text = Text1.mystr(11, 1, MainForm.spr) + "------";

                // Fallback proposal from grad115, e.g. grad115 = 5 gives 1/(0.46*5) ≈ 0.435; a
                // non-positive grad115 leaves no proposal.
                if (regaus.grad115 > 0)
                    xx = 1/(0.460*regaus.grad115);
                else
                    xx = -1;
            }
            if (xx > 0)
                tBPropTN.Text = xx.ToString();

            // A block t above 1e9 is not shown; this block's start value from Tnstart is offered
            // instead.
            if (block.t > 1e9)
                Edit1.Text = regaus.drawArea.Tnstart[regaus.rn - 1].ToString();
            else
                Edit1.Text = string.Format("{0:N4}", block.t);
            Edit3.Text = string.Format("{0:N1}", regaus.phires);

            if (regaus.dtyp)
            {
                ok1.Text = "PIDT1";
                ok2.Text = "PDT1";
            }
            else
            {
                ok1.Text = "PI";
                ok2.Text = "P";
            }

            ok3.Text = (regaus.db12 > 0) && (!regaus.dtyp) ? "I" : "-/-";
            Edit1.Focus();
        }

        private void getdat()
        {
            // The flag is stored first so the TN check below can accept a zero TN under symmetric
            // optimum.
            regaus.sym = te4.Checked ? true : false;
            try
            {
                // After a failed parse the message is shown and block.t and Tnstart keep their old
                // values.
                if (!dt.ConvertToDouble(Edit1.Text, ref num)) throw new FormatException();
                block.t = num;
                regaus.drawArea.Tnstart[regaus.rn - 1] = num;
            }
            catch (FormatException e)
            {
                MessageBox.Show(e.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Without symmetric optimum a TN below 1e-9 cannot be used; abr is set, but the
            // calling button still stores rtyp and closes, so abr is what marks the result as
            // unusable.
            if ((block.t < 0.000000001) && !regaus.sym)
            {
                MessageBox.Show(Text1.mystr(11, 3, MainForm.spr), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                regaus.abr = true;
            }
            try
            {
                if (!dt.ConvertToDouble(Edit3.Text, ref num)) throw new FormatException();
                regaus.phires = num;
            }
            catch (FormatException e)
            {
                MessageBox.Show(e.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ok1_Click(object sender, EventArgs e)
        {
            getdat();
            // Type codes are 11 for this button, 13 for ok2 and 12 for ok3; okie is set before
            // Close so FormClosed does not mark an abort.
            regaus.rtyp = 11;
            okie = true;
            Close();
        }

        private void ok2_Click(object sender, EventArgs e)
        {
            getdat();
            regaus.rtyp = 13;
            okie = true;
            Close();
        }

        private void ok3_Click(object sender, EventArgs e)
        {
            getdat();
            regaus.rtyp = 12;
            okie = true;
            Close();
        }

        private void ca1_Click(object sender, EventArgs e)
        {
            // Cancel leaves okie false, so the closing handler would set abr as well.
            regaus.abr = true;
            Close();
        }

        private void Regtyp_Load(object sender, EventArgs e)
        {
            // Translation must run before setdat, because setdat overwrites te9 with the text from
            // Text1.mystr.
            if (MainForm.spr > 0) translate();
            setdat();
        }

        private void translate()
        {
            Text = "controller type and phase margin'";
            te9.Text = "controller, block no";
            te2.Text =
                "this omega gives a good aproximation for the \ncompensation of the largest time constant";
            te3.Text = "PI-time constant";
            te4.Text = "symmetrical optimum?";
            Label1.Text = "for PI / PID controller only";
            te5.Text =
                "symmetrical optimation will change the time constant such, \nthat the crossover frequency is near the phase maximum \nthis is necessary for I-circuits with PI-controller";
            te6.Text = "phase margin (degree)";
            te8.Text = "the phase margin determines stability and settling";
            te7.Text = "controller type";
            labPropTn.Text = "Proposal TN with - 12dB-Method";
        }

        private void Regtyp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close not preceded by a type button counts as an abort.
            if (!okie)
                regaus.abr = true;
        }

        private void te4_CheckedChanged(object sender, EventArgs e)
        {
            // The TN group only matters without symmetric optimum, so it is hidden while te4 is
            // checked.
            if (te4.Checked)
            {
                te1.Visible = false;
                te2.Visible = false;
                te3.Visible = false;
                Edit1.Visible = false;
                labPropTn.Visible = false;
                tBPropTN.Visible = false;
                butCopyTd.Visible = false;
            }
            else
            {
                te1.Visible = true;
                te2.Visible = true;
                te3.Visible = true;
                Edit1.Visible = true;
                labPropTn.Visible = true;
                tBPropTN.Visible = true;
                butCopyTd.Visible = true;
            }
        }

        private void butCopyTd_Click(object sender, EventArgs e)
        {
            // Copies the text as shown; it is only parsed and checked when a type button runs
            // getdat.
            Edit1.Text = tBPropTN.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Regtyp));
            te9 = new Label();
            te8 = new Label();
            te1 = new Label();
            te2 = new Label();
            te7 = new Label();
            te6 = new Label();
            te3 = new Label();
            te5 = new Label();
            Label1 = new Label();
            te4 = new CheckBox();
            Edit3 = new TextBox();
            ok3 = new Button();
            ok1 = new Button();
            ok2 = new Button();
            ca1 = new Button();
            Edit1 = new TextBox();
            tBPropTN = new TextBox();
            labPropTn = new Label();
            butCopyTd = new Button();
            SuspendLayout();
            // te9
            te9.AutoSize = true;
            te9.BackColor = Color.Transparent;
            te9.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te9.Location = new Point(173, 9);
            te9.Name = "te9";
            te9.Size = new Size(125, 18);
            te9.TabIndex = 0;
            te9.Text = "Regler, Glied Nr.";
            // te8
            te8.AutoSize = true;
            te8.BackColor = Color.Transparent;
            te8.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te8.Location = new Point(12, 293);
            te8.Name = "te8";
            te8.Size = new Size(361, 14);
            te8.TabIndex = 1;
            te8.Text = "die Phasenreserve bestimmt Stabilität und Einschwingverhalten";
            te8.Visible = false;
            // te1
            te1.AutoSize = true;
            te1.BackColor = Color.Transparent;
            te1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te1.Location = new Point(12, 34);
            te1.Name = "te1";
            te1.Size = new Size(279, 15);
            te1.TabIndex = 2;
            te1.Text = "Amplitudensteigung -12 dB/Dekade bei Omega =";
            // te2
            te2.AutoSize = true;
            te2.BackColor = Color.Transparent;
            te2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te2.Location = new Point(12, 58);
            te2.Name = "te2";
            te2.Size = new Size(405, 28);
            te2.TabIndex = 3;
            te2.Text = "die hierfür vorgeschlagene Regler-Zeitkonstante entspricht in etwa der \r\nKompensation der größten Strecken-Zeitkonstanten";
            // te7
            te7.AutoSize = true;
            te7.BackColor = Color.Transparent;
            te7.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te7.Location = new Point(127, 345);
            te7.Name = "te7";
            te7.Size = new Size(86, 18);
            te7.TabIndex = 4;
            te7.Text = "Regler-Typ";
            // te6
            te6.AutoSize = true;
            te6.BackColor = Color.Transparent;
            te6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te6.Location = new Point(12, 263);
            te6.Name = "te6";
            te6.Size = new Size(137, 15);
            te6.TabIndex = 5;
            te6.Text = "Phasenreserve in Grad";
            // te3
            te3.AutoSize = true;
            te3.BackColor = Color.Transparent;
            te3.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te3.Location = new Point(12, 143);
            te3.Name = "te3";
            te3.Size = new Size(222, 14);
            te3.TabIndex = 6;
            te3.Text = "Regler-Zeitkonstante (Nachstellzeit TN)";
            // te5
            te5.AutoSize = true;
            te5.BackColor = Color.Transparent;
            te5.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te5.Location = new Point(12, 209);
            te5.Name = "te5";
            te5.Size = new Size(478, 42);
            te5.TabIndex = 7;
            te5.Text = resources.GetString("te5.Text");
            te5.Visible = false;
            // Label1
            Label1.AutoSize = true;
            Label1.BackColor = Color.Transparent;
            Label1.BorderStyle = BorderStyle.Fixed3D;
            Label1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label1.Location = new Point(240, 172);
            Label1.Name = "Label1";
            Label1.Size = new Size(120, 16);
            Label1.TabIndex = 8;
            Label1.Text = "nur für PI/PID-Regler";
            // te4
            te4.AutoSize = true;
            te4.BackColor = Color.Transparent;
            te4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            te4.Location = new Point(15, 170);
            te4.Name = "te4";
            te4.Size = new Size(188, 19);
            te4.TabIndex = 9;
            te4.Text = "symmetrische Optimierung?";
            te4.UseVisualStyleBackColor = false;
            te4.CheckedChanged += te4_CheckedChanged;
            // Edit3
            Edit3.BackColor = Color.White;
            Edit3.BorderStyle = BorderStyle.FixedSingle;
            Edit3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Edit3.Location = new Point(188, 262);
            Edit3.Name = "Edit3";
            Edit3.Size = new Size(46, 22);
            Edit3.TabIndex = 10;
            // ok3
            ok3.FlatStyle = FlatStyle.Flat;
            ok3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ok3.Location = new Point(240, 340);
            ok3.Name = "ok3";
            ok3.Size = new Size(75, 23);
            ok3.TabIndex = 11;
            ok3.Text = "I";
            ok3.UseVisualStyleBackColor = true;
            ok3.Visible = false;
            ok3.Click += ok3_Click;
            // ok1
            ok1.FlatStyle = FlatStyle.Flat;
            ok1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ok1.Location = new Point(74, 376);
            ok1.Name = "ok1";
            ok1.Size = new Size(75, 23);
            ok1.TabIndex = 12;
            ok1.Text = "PIDT1";
            ok1.UseVisualStyleBackColor = true;
            ok1.Click += ok1_Click;
            // ok2
            ok2.FlatStyle = FlatStyle.Flat;
            ok2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ok2.Location = new Point(175, 376);
            ok2.Name = "ok2";
            ok2.Size = new Size(75, 23);
            ok2.TabIndex = 13;
            ok2.Text = "PDT1";
            ok2.UseVisualStyleBackColor = true;
            ok2.Click += ok2_Click;
            // ca1
            ca1.FlatStyle = FlatStyle.Flat;
            ca1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ca1.Image = Resources.Close1;
            ca1.ImageAlign = ContentAlignment.MiddleLeft;
            ca1.Location = new Point(285, 376);
            ca1.Name = "ca1";
            ca1.Size = new Size(75, 23);
            ca1.TabIndex = 14;
            ca1.Text = "Cancel";
            ca1.TextAlign = ContentAlignment.MiddleRight;
            ca1.UseVisualStyleBackColor = true;
            ca1.Click += ca1_Click;
            // Edit1
            Edit1.BackColor = Color.White;
            Edit1.BorderStyle = BorderStyle.FixedSingle;
            Edit1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Edit1.Location = new Point(240, 139);
            Edit1.Name = "Edit1";
            Edit1.Size = new Size(152, 22);
            Edit1.TabIndex = 15;
            // tBPropTN
            tBPropTN.BackColor = Color.White;
            tBPropTN.BorderStyle = BorderStyle.FixedSingle;
            tBPropTN.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tBPropTN.Location = new Point(240, 104);
            tBPropTN.Name = "tBPropTN";
            tBPropTN.Size = new Size(152, 22);
            tBPropTN.TabIndex = 17;
            // labPropTn
            labPropTn.AutoSize = true;
            labPropTn.BackColor = Color.Transparent;
            labPropTn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labPropTn.Location = new Point(12, 108);
            labPropTn.Name = "labPropTn";
            labPropTn.Size = new Size(210, 14);
            labPropTn.TabIndex = 16;
            labPropTn.Text = "Vorschlag für TN aus -12dB- Methode";
            // butCopyTd
            butCopyTd.BackColor = Color.Transparent;
            butCopyTd.Image = (Image)resources.GetObject("butCopyTd.Image");
            butCopyTd.Location = new Point(398, 105);
            butCopyTd.Name = "butCopyTd";
            butCopyTd.Size = new Size(30, 55);
            butCopyTd.TabIndex = 24;
            butCopyTd.UseVisualStyleBackColor = false;
            butCopyTd.Click += butCopyTd_Click;
            // Regtyp
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(500, 423);
            ControlBox = false;
            Controls.Add(butCopyTd);
            Controls.Add(tBPropTN);
            Controls.Add(labPropTn);
            Controls.Add(Edit1);
            Controls.Add(ca1);
            Controls.Add(ok2);
            Controls.Add(ok1);
            Controls.Add(ok3);
            Controls.Add(Edit3);
            Controls.Add(te4);
            Controls.Add(Label1);
            Controls.Add(te5);
            Controls.Add(te3);
            Controls.Add(te6);
            Controls.Add(te7);
            Controls.Add(te2);
            Controls.Add(te1);
            Controls.Add(te8);
            Controls.Add(te9);
            Name = "Regtyp";
            Text = "Regtyp";
            FormClosed += Regtyp_FormClosed;
            Load += Regtyp_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
